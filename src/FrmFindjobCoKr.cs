/*
 * Part of a form class that switches its controls between a running state and an idle state for a
 * job run through a WebView2 browser. SetButtonStatus resumes a run when the session's last
 * process matches a computed value: it disables the options, shows progress, enables the save
 * timers and calls GetDetail. FinishProcess undoes that, stops both timers and saves the session.
 * IncCounter moves the progress bar forward.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmFindjobCoKr : FrmWithCallBack
    {
        private void SetButtonStatus()
        {
            BtnContinue.Visible = false;
            // The same concatenation of B fields is the separator that InitFilterUrl splits the
            // filter list on.
            if (Session.LastProcess == B.B5(B.B6, (B.B1 + B.B2 + B.B3 + B.B4)))
            {
                Category.Enabled = LimitResults.Enabled =
                    SaveToList.Enabled =
                        BtnOtherOptions.Enabled =
                            BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = Session.IsStopScroll = true;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                BtnProses.Enabled = timerSaveSetting.Enabled = timerSaveToDb.Enabled = true;
                GetDetail();
            }
        }

        private void StopWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void InitFilterUrl()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // StringSplitOptions.None keeps empty entries, so two separators in a row produce
                // an empty filter string.
                var filterUrls = Session.Cfg.FilterUrls.Split((B.B1 + B.B2 + B.B3 + B.B4), StringSplitOptions.None);
                Browser.InitFilterUrl(filterUrls, CoreWebView2WebResourceContext.All);
            }
        }

        private void FinishProcess()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = LimitResults.Enabled =
                SaveToList.Enabled =
                    BtnAddList.Enabled =
                        BtnRefreshList.Enabled =
                            BtnOtherOptions.Enabled =
                                BtnActions.Enabled = true;
            BtnProses.Text = BaseConfig<CT>.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;

            // Export stays hidden when no results were collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.UtcNow;
            // LastUpdate is set before SaveSession, so the save runs only after the session is
            // marked finished.
            SaveSession(false);
        }

        private void IncCounter()
        {
            Progres.Value++;
        }
    }
}
