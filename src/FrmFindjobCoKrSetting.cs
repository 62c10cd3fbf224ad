/*
 * Settings dialog that copies a session's AppSettings into login, interval, phone-filter and
 * URL-filter controls and writes the edited values back into Session.Cfg. The Load handler fills
 * the controls through SetCfg, then sets SdhInit and builds the phone-prefix preview once. After
 * that, the phone change handlers rebuild the preview. The phone format, phone initials and
 * save-only-with-phone flag are written to Session.Cfg as they change, while btnOK_Click copies
 * every field and stamps Session.LastUpdate. BtnReset only reloads the controls from a fresh
 * AppSettings.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmFindjobCoKrSetting : UIEditForm
    {
        private Obsalin.AppSession Session;
        /// <summary>
        /// Stays false while SetCfg fills the controls during Load, so the phone change handlers
        /// skip SetFilterPhoneInitial until the form is populated.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;

        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;

        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;

        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmFindjobCoKrSetting(Obsalin.AppSession session)
        {
            InitializeComponent();
            Session = session;

            // Gives both tab pages the form's own back color.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;

            // Adds the form to App.TranslateForms, then applies the current texts immediately.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            // Before Load finishes, only the format is stored and the preview is left alone.
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }

        private void FrmFindjobCoKrSetting_Load(object sender, EventArgs e)
        {
            // SetCfg must run before SdhInit becomes true, so the control changes it makes do not
            // rebuild the preview part-way. The single explicit call then builds it from the
            // complete values.
            this.SetCfg(Session.Cfg);
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls change here; the defaults reach Session.Cfg through btnOK_Click or
            // the change handlers.
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached so the log shows which block threw: 0 for the phone
            // fields, 2 for text normalisation and 3 for the assignments.
            int code = 0;
            try
            {
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                code = 2;
                // Each interval box whose text equals one fixed literal is rewritten to another
                // fixed literal before it is converted to a number.
                if (IntervalListMin.Text == "⦤") this.IntervalListMin.Text = "퐘";
                if (IntervalListMax.Text == "ᓱ") this.IntervalListMax.Text = "䉴";
                if (IntervalNextPageMin.Text == "뗐") this.IntervalNextPageMin.Text = "\uED2A";
                if (IntervalNextPageMax.Text == "퉬") this.IntervalNextPageMax.Text = "鏝";
                if (IntervalDetailMin.Text == "で") this.IntervalDetailMin.Text = "瞬";
                if (IntervalDetailMax.Text == "특") this.IntervalDetailMax.Text = "䔱";
                // Drops one trailing fixed character from the URL filter text.
                if (StringHelper.Right(FilterUrls.Text, 1) == "㡕")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                code = 3;

                Session.Cfg.Username = Username.Text;
                // The password is stored only as EncryptRSA output with a fixed key string; SetCfg
                // calls DecryptRSA on the stored value.
                Session.Cfg.Password = Password.Text.EncryptRSA("ࢰࢥࢳࢢ\u0890ࣰࣲࢥࣳࢍࢨࢗ࢈ࢊࣰ\u0895ࢲࢨ࢜ࢊ");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric or out-of-range text. The remaining
                // assignments and LastUpdate are then skipped, while the fields already assigned
                // keep their new values.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every assignment succeeded, so LastUpdate marks a complete
                // save.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                // The exception is logged with its stage code and not rethrown.
                App.Debug($"btnOK_Click code:{code}, {ex.Message}");
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so an empty stored password leaves the box empty instead of keeping
            // the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the format is not in the list, which clears the
            // selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
            {
                Password.Text = cfg.Password.DecryptRSA("");
            }

            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            // Reads the current CT texts. The window title, the options tab and the options label
            // all share ct.Options, and the three seconds labels share ct.Seconds.
            CT ct = BaseConfig<CT>.Current;
            this.Text = ct.Options;
            this.TabOptions.Text = ct.Options;
            this.TabFilters.Text = ct.Filters;
            this.LblLogin.Text = ct.Login;
            this.LblUsername.Text = ct.Username;
            this.LblPassword.Text = ct.Password;
            this.LblOptions.Text = ct.Options;
            this.IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            this.LblInterval.Text = ct.Interval;
            this.LblIntervalList.Text = ct.GetList;
            this.LblIntervalNextPage.Text = ct.NextPage;
            this.LblIntervalDetail.Text = ct.GetDetail;
            this.LblSecond1.Text = ct.Seconds;
            this.LblSecond2.Text = ct.Seconds;
            this.LblSecond3.Text = ct.Seconds;
            this.LblFilterUrls.Text = ct.FilterBlockedUrls;
            this.BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Strips a fixed character from the initials box and stores the result in Session.Cfg.
        /// When both the format and the initials are non-empty, it takes the part of the format
        /// between two marker literals as a prefix. It then splits the initials on a separator and
        /// joins the entries prefix+value+fixed suffix. For example, two values a and b give
        /// prefix+a+suffix, the join literal, then prefix+b+suffix.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string phoneInitialEnabled = "";
            try
            {
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("턱", "");
                Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    string init = StringHelper.GetBetween(this.PhoneFormat.Text, "歐", "ꑱ");

                    if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        // StringSplitOptions.None keeps empty pieces, so adjacent separators add
                        // an entry that is just the prefix and suffix.
                        var values = this.FilterPhoneInitial.Text.Split(new string[] { "턶" }, StringSplitOptions.None);
                        var lstInit = new List<string>();

                        foreach (var v in values)
                        {
                            lstInit.Add(init + v + "\uDED0\uDED0");
                        }
                        phoneInitialEnabled = string.Join("곪곦", lstInit);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure phoneInitialEnabled is still empty, so the label shows only the
                // localized PhoneInitial text.
                App.Debug("SetFilterPhoneInitial " + ex.Message);
            }

            // The built list, a fixed separator and the localized PhoneInitial text together form
            // the preview label.
            this.FilterPhoneInitialInfo.Text = phoneInitialEnabled + "¶¸" + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on explicit disposal, then lets the
            // base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
