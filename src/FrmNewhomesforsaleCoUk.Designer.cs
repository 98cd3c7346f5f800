namespace Obsalin
{
    partial class FrmNewhomesforsaleCoUk
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UITextBox();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new System.Windows.Forms.NumericUpDown();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.Browser = new Obsalin.BrowserView();
            this.Result = new Obsalin.ResultView();
            this.LogList = new System.Windows.Forms.ListBox();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LimitResults)).BeginInit();
            this.PanelTop.SuspendLayout();
            this.SuspendLayout();
            //
            // PanelTop
            //
            this.PanelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults,
                this.LblSaveToList, this.SaveToList, this.BtnAddList, this.BtnRefreshList,
                this.BtnProses, this.BtnContinue, this.BtnOtherOptions, this.BtnActions,
                this.BtnExportToExcel, this.Progres, this.Waiting });
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(1100, 68);
            //
            // labels, fields and buttons
            //
            this.LblCategory.AutoSize = true;
            this.LblCategory.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.LblCategory.Name = "LblCategory";
            this.Category.Name = "Category";
            this.Category.Size = new System.Drawing.Size(180, 23);
            this.LblLimitResults.AutoSize = true;
            this.LblLimitResults.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.LblLimitResults.Name = "LblLimitResults";
            this.LimitResults.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.LimitResults.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Size = new System.Drawing.Size(70, 23);
            this.LblSaveToList.AutoSize = true;
            this.LblSaveToList.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.LblSaveToList.Name = "LblSaveToList";
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Size = new System.Drawing.Size(150, 23);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(80, 27);
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new System.Drawing.Size(80, 27);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Size = new System.Drawing.Size(90, 27);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new System.Drawing.Size(90, 27);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new System.Drawing.Size(90, 27);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new System.Drawing.Size(90, 27);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(120, 27);
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            this.Progres.Name = "Progres";
            this.Progres.Size = new System.Drawing.Size(200, 23);
            this.Progres.Visible = false;
            this.Waiting.AutoSize = true;
            this.Waiting.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.Waiting.Name = "Waiting";
            this.Waiting.Visible = false;
            //
            // Browser
            //
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Name = "Browser";
            //
            // Result
            //
            this.Result.Dock = System.Windows.Forms.DockStyle.Right;
            this.Result.Name = "Result";
            this.Result.Size = new System.Drawing.Size(500, 500);
            //
            // LogList
            //
            this.LogList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LogList.Name = "LogList";
            this.LogList.Size = new System.Drawing.Size(1100, 130);
            //
            // timers
            //
            this.timerSaveSetting.Interval = 10000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            this.timerSaveToDb.Interval = 10000;
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            //
            // FrmNewhomesforsaleCoUk
            //
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.Result);
            this.Controls.Add(this.LogList);
            this.Controls.Add(this.PanelTop);
            this.Name = "FrmNewhomesforsaleCoUk";
            this.Load += new System.EventHandler(this.FrmNewhomesforsaleCoUk_Load);
            ((System.ComponentModel.ISupportInitialize)(this.LimitResults)).EndInit();
            this.PanelTop.ResumeLayout(false);
            this.PanelTop.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel PanelTop;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UITextBox Category;
        private Sunny.UI.UILabel LblLimitResults;
        private System.Windows.Forms.NumericUpDown LimitResults;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnActions;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private System.Windows.Forms.ProgressBar Progres;
        private Sunny.UI.UILabel Waiting;
        private Obsalin.BrowserView Browser;
        private Obsalin.ResultView Result;
        private System.Windows.Forms.ListBox LogList;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;
    }
}
