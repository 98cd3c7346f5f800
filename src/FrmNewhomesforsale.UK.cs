using Serenity.Services;
using Sunny.UI;
using AngleSharp;
using System;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    public partial class FrmNewhomesforsaleCoUk : FrmWithCallBack
    {
        #region constructor

        void ui() 
        {
             BtnContinue.Visible = false;
            // Runs only when the saved session's last process matches this value, so an
            // interrupted run resumes with controls locked and detail gathering restarted.
            if (Session.LastProcess == Module1.SERT("ﰯﰍﰜﰬﰍﰜﰉﰁﰄ", 961543268)) 
            {
                // locked
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;

                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;

                Progres.Visible = true;
                BtnExportToExcel.Visible = false;

                // Set before GetDetail so the running state is already in place when gathering
                // begins.
                Session.IsProcessing = true;
                Session.IsStopScroll = true;

                BtnProses.Text = CT.Current.Stop;
                BtnProses.Enabled = true;

                // Both timers run only while processing; OnBrowserNavCompleted turns them off
                // again.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
              
                GetDetail();
            }
        
        }

        void HideWaiting() 
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        void SetfilterUrl() 
        {

            // With no configured patterns no filter is installed, so the browser makes every
            // request.
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls)) 
            {
                string[] urls = Session.Cfg.FilterUrls.Split(Module1.SERT("ꙗ", 1149543975), StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
          
        }

        void OnBrowserNavCompleted()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;

            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = CT.Current.Start;
            BtnProses.Enabled = true;

            Progres.Visible = false;
            // Export is offered only when at least one result was collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            // The timestamp is set before saving so the saved session records this finish time.
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        void UpdateProgresValue() 
        {
            // Increments by one per call.
            Progres.Value += 1;
        }
        #endregion
    }

}
