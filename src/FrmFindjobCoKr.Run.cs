/*
 * Drives a WebView2 browser through the session's queued target pages and pulls a title and a
 * phone number from each page's HTML into the result grid. Load hooks NavigationCompleted so that
 * it completes the pending navigation task. It also makes Session.Results share the grid's list.
 * GetDetail navigates, awaits that task, scrapes the page, then removes the target and waits a
 * random interval before the next one.
 */
using Obsalin.Shared;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Obsalin
{
    public partial class FrmFindjobCoKr : FrmWithCallBack
    {
        private AppSession Session;
        /// <summary>
        /// A new source is created before each Navigate, so the completion handler ends the wait
        /// for that page.
        /// </summary>
        private TaskCompletionSource<bool> Navigation;

        public FrmFindjobCoKr(AppSession session)
        {
            InitializeComponent();
            Session = session;
        }

        private async void FrmFindjobCoKr_Load(object sender, EventArgs e)
        {
            await Browser.EnsureCoreWebView2Async();
            Browser.CoreWebView2.NavigationCompleted += (s, args) =>
            {
                StopWaiting();
                Navigation.TrySetResult(args.IsSuccess);
            };
            Result.Datas.AddRange(Session.Results);
            Result.Refresh();
            Session.SetData(Result.Datas, Session.Logs);
            InitFilterUrl();
            SetButtonStatus();
        }

        private void BtnProses_Click(object sender, EventArgs e)
        {
            // While a run is active, a click only clears the flag; GetDetail sees this at its next
            // loop check and stops after the current page.
            if (Session.IsProcessing)
            {
                Session.IsProcessing = false;
                return;
            }
            Session.LastProcess = B.B5(B.B6, (B.B1 + B.B2 + B.B3 + B.B4));
            SetButtonStatus();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e) => new FrmFindjobCoKrSetting(Session).ShowDialog(this);

        private void timerSaveSetting_Tick(object sender, EventArgs e) => SaveSession(false);

        private async void GetDetail()
        {
            Progres.Value = 0;
            Progres.Maximum = Session.Targets.Count;
            while (Session.IsProcessing && Session.Targets.Count > 0)
            {
                var target = Session.Targets[0];
                Waiting.Visible = true;
                TimerWaiting.Start();
                Navigation = new TaskCompletionSource<bool>();
                Browser.CoreWebView2.Navigate(target.Url);
                if (await Navigation.Task)
                {
                    var html = JsonConvert.DeserializeObject<string>(await Browser.CoreWebView2.ExecuteScriptAsync("document.documentElement.outerHTML"));
                    var lead = new Lead
                    {
                        Url = target.Url,
                        Name = StringHelper.GetBetween(html, "<title>", "</title>"),
                        Phone = Regex.Match(html, @"(?<!\d)0\d{1,2}-\d{3,4}-\d{4}(?!\d)").Value
                    };
                    // Regex.Match gives an empty Value on no match, so a phoneless lead is dropped
                    // only when the setting is on.
                    if (!Session.Cfg.IsSaveOnlyHasPhone || lead.Phone != "")
                    {
                        Result.Datas.Add(lead);
                        Result.Refresh();
                    }
                }
                Session.Targets.RemoveAt(0);
                IncCounter();
                // The upper bound of Random.Next is exclusive, hence the +1; with min 3 and max 5
                // the wait is 3, 4 or 5 seconds.
                await Task.Delay(new Random().Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
            }
            // Cleared only when the queue emptied, so a stopped run keeps its LastProcess.
            if (Session.Targets.Count == 0)
                Session.LastProcess = "";
            FinishProcess();
        }

        private void SaveSession(bool indented) =>
            File.WriteAllText(Session.Code + ".json", JsonConvert.SerializeObject(Session, indented ? Formatting.Indented : Formatting.None));
    }
}
