/*
 * A settings dialog that copies values between a live AppSettings held by the session and its
 * controls, and writes them back when OK is pressed. The Load handler fills the controls with
 * SetCfg and only then sets SdhInit, so the preview label is not rebuilt while the controls are
 * being filled. Some handlers write to Session.Cfg as soon as a control changes: the phone format,
 * the save-only-with-phone check box, and the cleaned prefix text through SetFilterPhoneInitial.
 * btnOK_Click then stores every field, and after a failure it keeps the dialog open.
 */
using Sunny.UI;
using System;
using System.Linq;

namespace Obsalin
{

    public partial class FrmNewhomesforsaleCoUkSetting : UIEditForm
    {

        /// <summary>
        /// The session whose Cfg object this dialog edits in place. No separate copy is kept, so
        /// any change written here is live at once.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg. Until then, the text and selection changes made
        /// by filling the controls do not rebuild the prefix preview.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel uiLabel11;
        private UITextBox IntervalListMax;
        private UILabel uiLabel7;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel uiLabel1;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        public FrmNewhomesforsaleCoUkSetting(AppSession session)
        {
            InitializeComponent();
            this.Session = session;
            // Gives both tab pages the form's own background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            // Adds the form to App.TranslateForms, then applies the current language once straight
            // away.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This writes to Session.Cfg even during Load and even if the dialog is later closed
            // without OK.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmNewhomesforsaleCoUkSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings supplies the default values. Only the controls are refilled, but
            // the change handlers they fire still write the phone format and prefix text into
            // Session.Cfg.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records the stage reached, so the log line in the catch block shows how far the save
            // got: 0 for the phone fields, 2 for the blank and trailing-newline cleanup, 3 for
            // writing Session.Cfg.
            int step = 0;
            try
            {

                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                // Blank interval boxes become "0" so that Convert.ToInt32 does not throw on an
                // empty string.
                step = 2; if (IntervalListMin.Text == "") IntervalListMin.Text = "0";
                if (IntervalListMax.Text == "") IntervalListMax.Text = "0";
                if (IntervalNextPageMin.Text == "") IntervalNextPageMin.Text = "0";
                if (IntervalNextPageMax.Text == "") IntervalNextPageMax.Text = "0";
                if (IntervalDetailMin.Text == "") IntervalDetailMin.Text = "0";
                if (IntervalDetailMax.Text == "") IntervalDetailMax.Text = "0";
                // Only one trailing CRLF is removed. With "a\r\nb\r\n\r\n" the result is
                // "a\r\nb\r\n".
                if (StringHelper.Right(FilterUrls.Text, 2) == "\r\n")
                {
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 2);
                }

                step = 3;

                Session.Cfg.Username = Username.Text;
                // The box holds the plain text that SetCfg decrypted, so the password is encrypted
                // again before it is stored.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                // Non-numeric text throws a FormatException, and a value outside the Int32 range
                // throws an OverflowException. Any fields assigned before the failing line stay
                // changed in Session.Cfg.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.Now;

            }
            catch (Exception ex)
            {
                App.Debug($"StgStep: {step} Error: {ex.Message}", "iUKlℶჯ");
                // Setting DialogResult to None keeps the modal dialog open, so the user can
                // correct the input.
                DialogResult = System.Windows.Forms.DialogResult.None;
                System.Windows.Forms.MessageBox.Show(this, ex.Message, Text);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }


        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not one of the combo box items.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // The password box is cleared first, so a config with no stored password leaves it
            // empty rather than showing an earlier value.
            if (!string.IsNullOrEmpty(cfg.Password)) Password.Text = cfg.Password.DecryptRSA("");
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
            var lang = CT.Current;
            Text = lang.Options;
            TabOptions.Text = lang.Options;
            TabFilters.Text = lang.Filters;

            LblLogin.Text = lang.Login;
            LblUsername.Text = lang.Username;
            LblPassword.Text = lang.Password;

            LblOptions.Text = lang.Options;
            IsSaveOnlyHasPhone.Text = lang.IsSaveOnlyHasPhone;

            LblInterval.Text = lang.Interval;
            LblIntervalList.Text = lang.GetList;
            LblIntervalNextPage.Text = lang.NextPage;
            LblIntervalDetail.Text = lang.GetDetail;
            LblSecond1.Text = lang.Seconds;
            LblSecond2.Text = lang.Seconds;
            LblSecond3.Text = lang.Seconds;

            LblFilterUrls.Text = lang.FilterBlockedUrls;
            BtnReset.Text = lang.ResetDefault;
        }

        /// <summary>
        /// Removes dashes from the prefix box, saves the result to Session.Cfg, and builds the
        /// preview label. Each space-separated prefix is placed after the part of the phone format
        /// between "{" and "x". For example, if that part is "44" and the input is "7-1 8", the
        /// text becomes "71 8" and the items are "4471⇒" and "448⇒". Joined with "⇒", they give
        /// "4471⇒⇒448⇒". Two spaces in a row produce an empty item, which still adds the format
        /// part. Any exception is logged, and the label is set anyway.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string text = "";
            try
            {
                // Writing the Text property here raises TextChanged again, which calls this method
                // once more; on that second pass there are no dashes left to remove.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("-", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    var init = StringHelper.GetBetween(PhoneFormat.Text, "{", "x");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var fpis = FilterPhoneInitial.Text.Split(" ", StringSplitOptions.None);
                        var fpst = new System.Collections.Generic.List<string>();
                        foreach (var fpi in fpis)
                        {
                            fpst.Add(init + fpi + "⇒");
                        }
                        text = string.Join("⇒", fpst);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("Error: " + ex.Message, "ℶݔݔݕݔݔ");
            }
            // When the phone format or the prefix box is empty, text stays "", so the label shows
            // only "⇒" and the PhoneInitial caption.
            FilterPhoneInitialInfo.Text = text + "⇒" + CT.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
