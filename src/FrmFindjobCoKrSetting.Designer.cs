using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmFindjobCoKrSetting
    {
        private void InitializeComponent()
        {
            LblLogin = new UILabel { Location = new Point(10, 10), AutoSize = true };
            LblUsername = new UILabel { Location = new Point(20, 40), AutoSize = true };
            Username = new UITextBox { Location = new Point(160, 37), Width = 200 };
            LblPassword = new UILabel { Location = new Point(20, 70), AutoSize = true };
            Password = new UITextBox { Location = new Point(160, 67), Width = 200, PasswordChar = '*' };
            LblOptions = new UILabel { Location = new Point(10, 100), AutoSize = true };
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 125), AutoSize = true };
            LblInterval = new UILabel { Location = new Point(10, 160), AutoSize = true };
            LblIntervalList = new UILabel { Location = new Point(20, 190), AutoSize = true };
            IntervalListMin = new UITextBox { Location = new Point(160, 187), Width = 50 };
            uiLabel11 = new UILabel { Location = new Point(215, 190), AutoSize = true, Text = "-" };
            IntervalListMax = new UITextBox { Location = new Point(230, 187), Width = 50 };
            LblSecond1 = new UILabel { Location = new Point(285, 190), AutoSize = true };
            LblIntervalNextPage = new UILabel { Location = new Point(20, 220), AutoSize = true };
            IntervalNextPageMin = new UITextBox { Location = new Point(160, 217), Width = 50 };
            uiLabel7 = new UILabel { Location = new Point(215, 220), AutoSize = true, Text = "-" };
            IntervalNextPageMax = new UITextBox { Location = new Point(230, 217), Width = 50 };
            LblSecond2 = new UILabel { Location = new Point(285, 220), AutoSize = true };
            LblIntervalDetail = new UILabel { Location = new Point(20, 250), AutoSize = true };
            IntervalDetailMin = new UITextBox { Location = new Point(160, 247), Width = 50 };
            uiLabel1 = new UILabel { Location = new Point(215, 250), AutoSize = true, Text = "-" };
            IntervalDetailMax = new UITextBox { Location = new Point(230, 247), Width = 50 };
            LblSecond3 = new UILabel { Location = new Point(285, 250), AutoSize = true };
            LblPhoneFormat = new UILabel { Location = new Point(20, 285), AutoSize = true, Text = "Phone format" };
            PhoneFormat = new UIComboBox { Location = new Point(160, 282), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            LblFilterPhoneInitial = new UILabel { Location = new Point(20, 315), AutoSize = true, Text = "Phone initials" };
            FilterPhoneInitial = new UITextBox { Location = new Point(160, 312), Width = 200 };
            FilterPhoneInitialInfo = new UILabel { Location = new Point(160, 340), AutoSize = true };
            BtnReset = new UISymbolButton { Location = new Point(20, 370), Width = 150 };
            TabOptions = new TabPage();
            TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2, LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, BtnReset });
            LblFilterUrls = new UILabel { Location = new Point(10, 10), AutoSize = true };
            FilterUrls = new UITextBox { Location = new Point(10, 35), Size = new Size(450, 360), Multiline = true, ScrollBars = ScrollBars.Vertical };
            TabFilters = new TabPage();
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
            Tab1 = new UITabControl { Size = new Size(480, 440) };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
            ClientSize = new Size(480, 480);
            Controls.Add(Tab1);
            Load += FrmFindjobCoKrSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }
    }
}
