/*
 * Sets up the scraper window: it restores or creates the per-tool session file, translates the
 * labels, and on Load starts the WebView2 browser with the DevTools context used as Driver. Start
 * stores the inputs, locks the controls and runs ScrapeAsync. If the run was not stopped
 * meanwhile, it marks the session for the detail stage and calls ui, which starts CallBack through
 * GetDetail. The same button stops a running job through StopScrape. Timers save the session and
 * count down the pause between pages, and results can be exported to a workbook.
 */
using Sunny.UI;
using AngleSharp;
using System;
using Newtonsoft.Json;
using Microsoft.Web.WebView2.Core;
using System.IO;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using ClosedXML.Excel;

namespace Obsalin
{
    public partial class FrmNewhomesforsaleCoUk : FrmWithCallBack
    {
        #region constructor

        const string HomeUrl = "https://www.newhomesforsale.co.uk/";
        /// <summary>
        /// Seconds left on the on-screen countdown. ShowWaiting sets it and each TimerWaiting tick
        /// lowers it.
        /// </summary>
        int waitingSeconds;

        public FrmNewhomesforsaleCoUk()
        {
            InitializeComponent();
            ToolId = 1;
            ToolCode = "NewhomesforsaleCoUk";
            ToolName = "newhomesforsale.co.uk";
            // A saved session brings back its targets, results, logs and settings; otherwise a
            // fresh session with default settings is created.
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(ToolCode, ToolName, new AppSettings());
            // A new window runs nothing yet: ui() sets the running state again when it resumes.
            Session.IsProcessing = false;
            App.TranslateForms.Add(this);
            TranslateForm();
            Category.Text = Session.Category;
            LimitResults.Value = Session.TargetLimit;
            // Earlier results reappear at once, and the export button shows only when at least one
            // exists.
            Result.AddDatas(Session.Results);
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
        }

        /// <summary>The saved session, one JSON file per tool beside the program.</summary>
        string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolCode + ".json");

        public void TranslateForm()
        {
            var lang = CT.Current;
            Text = ToolName;
            LblCategory.Text = lang.Category;
            LblLimitResults.Text = lang.LimitResults;
            LblSaveToList.Text = lang.SaveToList;
            BtnAddList.Text = lang.AddList;
            BtnRefreshList.Text = lang.RefreshList;
            BtnProses.Text = lang.Start;
            BtnContinue.Text = lang.Continue;
            BtnOtherOptions.Text = lang.Options;
            BtnActions.Text = lang.Actions;
            BtnExportToExcel.Text = lang.ExportToExcel;
        }

        async void FrmNewhomesforsaleCoUk_Load(object sender, EventArgs e)
        {
            // The order matters: the core must exist before Navigate and the DevTools context, and
            // Driver must be set before ui() can start CallBack, which uses it.
            await Browser.WebView.EnsureCoreWebView2Async();
            Browser.WebView.CoreWebView2.Navigate(HomeUrl);
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
            SetfilterUrl();
            ui();
        }

        void AddLog(string message, string type, bool isShow = false)
        {
            // Log entries go into the session so SaveSession writes them to the file. Setting
            // TopIndex keeps the newest entry in view.
            Session.Logs.Add(new Log { Time = DateTime.Now, Type = type, Message = message });
            LogList.Items.Add($"{DateTime.Now:HH:mm:ss} {message}");
            LogList.TopIndex = LogList.Items.Count - 1;
            if (isShow) App.Debug(message, type);
        }

        /// <summary>Writes the session, with the results and logs, to its file.</summary>
        void SaveSession(bool isShow)
        {
            Session.SetData(Result.Datas, Session.Logs);
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (isShow) App.Debug(SessionFile, "session");
        }

        void GetDetail()
        {
            Progres.Minimum = 0;
            Progres.Value = 0;
            // The bar's maximum is the target count when the stage starts; CallBack adds one per
            // handled target.
            Progres.Maximum = Session.Targets.Count;
            CallBack();
        }

        void StopScrape()
        {
            OnBrowserNavCompleted();
        }

        internal void ShowWaiting(int seconds)
        {
            waitingSeconds = seconds;
            Waiting.Text = $"{seconds} {CT.Current.Seconds}";
            Waiting.Visible = true;
            TimerWaiting.Start();
        }

        void TimerWaiting_Tick(object sender, EventArgs e)
        {
            waitingSeconds--;
            Waiting.Text = $"{waitingSeconds} {CT.Current.Seconds}";
            // At zero the timer stops and the label hides. A pause of zero seconds therefore hides
            // on the first tick.
            if (waitingSeconds <= 0) HideWaiting();
        }

        void timerSaveSetting_Tick(object sender, EventArgs e)
        {
            SaveSession(false);
        }

        async void BtnProses_Click(object sender, EventArgs e)
        {
            // The button toggles. While a job runs, it stops the job instead of starting one.
            if (Session.IsProcessing)
            {
                StopScrape();
                return;
            }

            Session.Category = Category.Text;
            Session.SearchKeyword = Category.Text;
            Session.TargetLimit = (int)LimitResults.Value;
            LockControls();
            await ScrapeAsync();
            // The marker is saved before ui() reads it, so a window closed during the detail stage
            // resumes there when reopened.
            if (Session.IsProcessing)
            {
                Session.LastProcess = Module1.SERT("ﰯﰍﰜﰬﰍﰜﰉﰁﰄ", 961543268);
                SaveSession(false);
                ui();
            }
        }

        void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns at once. OK saves the session and reapplies the URL
            // filters.
            using (var frm = new FrmNewhomesforsaleCoUkSetting(Session))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            SaveSession(false);
            SetfilterUrl();
        }

        void BtnExportToExcel_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = ToolCode + ".xlsx" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                ExportToExcel(dialog.FileName);
                ShowSuccessDialog(string.Format(CT.Current.ExportDone, dialog.FileName));
            }
        }

        /// <summary>A header row, then one row per lead, every value as text (a phone keeps its
        /// leading zero).</summary>
        internal void ExportToExcel(string fileName)
        {
            // Each name must be a string property of Lead, because values are read by reflection
            // and cast to string. Row 1 holds the headers, leads start at row 2, and null values
            // become empty cells.
            string[] columns = { "Name", "Phone", "Phone2", "Address", "City", "State", "Country", "Website", "Category", "Url", "Photo" };
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet(ToolName);
                for (int col = 0; col < columns.Length; col++)
                {
                    sheet.Cell(1, col + 1).SetValue(columns[col]);
                    var property = typeof(Lead).GetProperty(columns[col]);
                    for (int row = 0; row < Result.Datas.Count; row++)
                    {
                        string value = (string)property.GetValue(Result.Datas[row]);
                        sheet.Cell(row + 2, col + 1).SetValue(value ?? "");
                    }
                }
                workbook.SaveAs(fileName);
            }
        }

        void ui() 
        {
             // The run resumes only when LastProcess holds the detail-stage marker; otherwise the
             // form stays idle.
             BtnContinue.Visible = false;
            if (Session.LastProcess == Module1.SERT("ﰯﰍﰜﰬﰍﰜﰉﰁﰄ", 961543268)) 
            {
                LockControls();
                GetDetail();
            }
        
        }

        void LockControls()
        {
            // locked
            Category.Enabled = false;
            LimitResults.Enabled = false;
            SaveToList.Enabled = false;

            BtnOtherOptions.Enabled = false;
            BtnActions.Enabled = false;

            Progres.Visible = true;
            BtnExportToExcel.Visible = false;

            // CallBack and the Start button read this flag to tell whether a job is running.
            Session.IsProcessing = true;
            Session.IsStopScroll = true;

            BtnProses.Text = CT.Current.Stop;
            BtnProses.Enabled = true;

            // Turns on the periodic save and database timers for the duration of the run.
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
        }

        void HideWaiting() 
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        void SetfilterUrl() 
        {

            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls)) 
            {
                // FilterUrls is split on its separator into patterns, which the browser filters
                // for every kind of resource.
                string[] urls = Session.Cfg.FilterUrls.Split(Module1.SERT("ꙗ", 1149543975), StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
          
        }

        void OnBrowserNavCompleted()
        {
            // Undoes LockControls, also re-enables the list buttons, shows export only when
            // results exist, and saves the session.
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
            BtnExportToExcel.Visible = Result.Datas.Count > 0;

            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;

            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        void UpdateProgresValue() 
        {
            Progres.Value += 1;
        }
        #endregion
    }

}
