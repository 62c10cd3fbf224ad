using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmFindjobCoKr
    {
        private IContainer components = new Container();
        private UIComboBox Category;
        private UITextBox LimitResults;
        private UIComboBox SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnOtherOptions;
        private UISymbolButton BtnActions;
        private UISymbolButton BtnProses;
        private UISymbolButton BtnContinue;
        private UISymbolButton BtnExportToExcel;
        private ProgressBar Progres;
        private ProgressBar Waiting;
        private WebView2 Browser;
        private LeadGrid Result;
        private Timer timerSaveSetting;
        private Timer timerSaveToDb;
        private Timer TimerWaiting;

        private void InitializeComponent()
        {
            Category = new UIComboBox { Width = 150 };
            LimitResults = new UITextBox { Width = 50 };
            SaveToList = new UIComboBox { Width = 150 };
            BtnAddList = new UISymbolButton { Text = "Add list" };
            BtnRefreshList = new UISymbolButton { Text = "Refresh" };
            BtnOtherOptions = new UISymbolButton { Text = "Options" };
            BtnActions = new UISymbolButton { Text = "Actions" };
            BtnProses = new UISymbolButton { Text = "Start" };
            BtnContinue = new UISymbolButton { Text = "Continue", Visible = false };
            BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", Width = 110, Visible = false };
            Progres = new ProgressBar { Width = 150, Visible = false };
            Waiting = new ProgressBar { Width = 60, Style = ProgressBarStyle.Marquee, Visible = false };
            var tools = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            tools.Controls.AddRange(new Control[] { Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnOtherOptions, BtnActions, BtnProses, BtnContinue, BtnExportToExcel, Progres, Waiting });
            Browser = new WebView2 { Dock = DockStyle.Fill, BackColor = Color.White };
            Result = new LeadGrid { Dock = DockStyle.Right, Width = 420, ReadOnly = true };
            timerSaveSetting = new Timer(components) { Interval = 10000 };
            timerSaveToDb = new Timer(components);
            TimerWaiting = new Timer(components);
            ClientSize = new Size(1100, 650);
            Text = "FindjobCoKr";
            Controls.AddRange(new Control[] { Browser, Result, tools });
            Load += FrmFindjobCoKr_Load;
            BtnProses.Click += BtnProses_Click;
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            timerSaveSetting.Tick += timerSaveSetting_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
