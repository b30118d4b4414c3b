/*
 * A settings dialog that copies the session's AppSettings into its controls when it loads, writes
 * them back and validates them when OK is clicked, and can refill the controls from a fresh
 * AppSettings. Some handlers also write to Session.Cfg right away: the phone format, the "save
 * only with phone" box and the prefix filter all do so before OK. The form sets SdhInit only after
 * the first SetCfg, so the phone-pattern preview is not rebuilt while the controls are first being
 * filled. SetFilterPhoneInitial then builds that preview from the phone format and the prefix
 * list.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmDalveNexSetting : UIEditForm
    {
        /// <summary>
        /// Holds the live config. Handlers and btnOK change Session.Cfg in place, so edits count
        /// even if the dialog is later cancelled.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Stays false until Load has run SetCfg. While false, the change handlers skip rebuilding
        /// the phone-pattern preview.
        /// </summary>
        private bool SdhInit = false;
        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblIntervalListDash;
        private UITextBox IntervalListMax;
        private UILabel LblIntervalNextPageDash;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblIntervalDetailDash;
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

        /// <summary>
        /// Gives the tab pages the form's back colour and adds the form to App.TranslateForms, so
        /// its labels can be translated again later.
        /// </summary>
        public FrmDalveNexSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes to the config at once, even while SetCfg is filling the controls.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }
        private void FrmDalveNexSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Refills only the controls with defaults. Session.Cfg changes only through the change
            // handlers this triggers, or later on OK.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the save got, for the log message if an exception is caught.
            int step = 0;

            try
            {
                // These two values are written before any validation, so they stay saved even if a
                // later step throws.
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                step = 2;
                // Only the exact text "0" becomes "1"; text such as "00" passes through as zero.
                if (IntervalListMin.Text == "0") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "0") IntervalListMax.Text = "1";
                if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "1";
                if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "1";

                // Removes one trailing ";" only. For "a;b;;" the result is "a;b;".
                if (StringHelper.Right(FilterUrls.Text, 1) == ";") FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
                step = 3;
                // Parses all six boxes before any more config fields are written. Text that is
                // empty or not a number throws here, leaving the username, password and intervals
                // unchanged.
                foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);
                Session.Cfg.Username = Username.Text;
                // Stores the password in encrypted form. SetCfg decrypts it for display.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;

                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
            
                Session.Cfg.FilterUrls = FilterUrls.Text;
                Session.LastUpdate = DateTime.UtcNow;

            }
            catch (Exception ex)
            {
                App.Debug($"DvVfm.dvvo.lk step:{step}, error: {ex.Message}", "Options");
                // Setting None keeps the dialog open after a failed save, so the user can correct
                // the input.
                DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only fills controls and does not write back. Change events raised by these assignments
        /// may still update Session.Cfg through the handlers above.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Clears the box first, so an empty stored password leaves it blank instead of keeping
            // old text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact returns -1 when the stored format is not among the items.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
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
            // Reads every caption from the current TranslationText, so calling this again applies
            // a language change to the open form.
            TranslationText T = BaseConfig<TranslationText>.Current;
            Text = T.Options;
            TabOptions.Text = T.Options;
            TabFilters.Text = T.Filters;
            LblLogin.Text = T.Login;
            LblUsername.Text = T.Username;
            LblPassword.Text = T.Password;
            LblOptions.Text = T.Options;
            IsSaveOnlyHasPhone.Text = T.IsSaveOnlyHasPhone;
            LblInterval.Text = T.Interval;

            LblIntervalList.Text = T.GetList;
            LblIntervalNextPage.Text = T.NextPage;
            LblIntervalDetail.Text = T.GetDetail;

            LblSecond1.Text = T.Seconds;
            LblSecond2.Text = T.Seconds;
            LblSecond3.Text = T.Seconds;
            LblFilterUrls.Text = T.FilterBlockedUrls;
            BtnReset.Text = T.ResetDefault;
        }
        public void SetFilterPhoneInitial()
        {

            // Stays empty if the inputs are empty or an exception is caught, leaving only the
            // translated suffix shown.
            string result = "";
            try
            {
                // Removes spaces and saves the cleaned list to the config at once.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(" ", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    // Takes the part of the phone format between "{" and "Ʉ1}" as the common
                    // prefix for each pattern.
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, "{", "Ʉ1}");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Builds one pattern per ";"-separated prefix. With prefix P and text
                        // "09;08", the patterns are "P09Ʉ2}" and "P08Ʉ2}", joined as
                        // "P09Ʉ2}|P08Ʉ2}".
                        var initials = FilterPhoneInitial.Text.Split(";".ToCharArray());
                        var patterns = new List<string>();
                        foreach (var initial in initials)
                        {
                            patterns.Add(prefix + initial + "Ʉ2}");
                        }
                        result = string.Join("|", patterns);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug($"SetFilterPhoneInitial ex: {ex.Message}");
            }
            FilterPhoneInitialInfo.Text = result + " " + BaseConfig<TranslationText>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container when the form is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
