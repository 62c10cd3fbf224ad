using Obsalin.Shared;

namespace Obsalin
{
    public partial class FrmFindjobCoKr : FrmWithCallBack
    {
    }
}
