/*
 * A grid that shows the leads held in Datas.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Obsalin.Shared;

namespace Obsalin
{
    public class LeadGrid : DataGridView
    {
        public List<Lead> Datas { get; } = new List<Lead>();

        public override void Refresh()
        {
            // Clearing DataSource first forces a rebind, so items added to the same list appear.
            DataSource = null;
            DataSource = Datas;
            base.Refresh();
        }
    }
}
