/*
 * A settings dialog shows the session's AppSettings in its controls and writes some edits straight
 * back to Session.Cfg. On Load, SetCfg fills the controls and then SdhInit is set, so later
 * phone-format or phone-initial edits rebuild the phone preview label through
 * SetFilterPhoneInitial. The reset button refills the controls from a fresh AppSettings. The same
 * change handlers fire then, so the defaults for phone format, phone-only saving and phone
 * initials also reach Session.Cfg. The form adds itself to App.TranslateForms and applies
 * translated captions on construction.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmUsedcarsCoMwSetting : UIEditForm
    {
        /// <summary>
        /// Shared configuration owner; the change handlers write into its Cfg while the form is
        /// open.
        /// </summary>
        private AppSession Session;

        /// <summary>
        /// Stays false while the first SetCfg runs, so control changes made during loading don't
        /// rebuild the preview early.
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
        private UILabel LblDash1;
        private UITextBox IntervalListMax;
        private UILabel LblDash2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblDash3;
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

        public FrmUsedcarsCoMwSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            // Tab pages get the form's background colour so they match it.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);

            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs even before SdhInit is set. The assignment in SetCfg therefore already
            // stores the format back into Session.Cfg.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
            {
                SetFilterPhoneInitial();
            }
        }

        private void FrmUsedcarsCoMwSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            // Set only after SetCfg, so the single preview rebuild below sees fully loaded
            // controls.
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // A new AppSettings supplies the default values. Only controls are set directly, and
            // the handlers above carry some of the values on to Session.Cfg.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
            {
                SetFilterPhoneInitial();
            }
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The box is cleared first, so an empty stored password leaves no earlier text behind.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            if (!string.IsNullOrEmpty(cfg.Password))
            {
                // The stored password is decrypted for display. This runs only when a value
                // exists.
                Password.Text = cfg.Password.DecryptRSA("橵橵");
            }
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            // Intervals are numbers shown as plain text, one min/max box pair for each stage.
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
            var t = CT.Current;
            this.Text = t.Options;

            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;

            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;

            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;
            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;

            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;

            LblFilterUrls.Text = t.FilterBlockedUrls;

            BtnReset.Text = t.ResetDefault;
        }

        /// <summary>
        /// Cleans the phone-initial text, stores it in Session.Cfg, and builds a preview from the
        /// selected phone format. Every entry is prefixed with the format's leading part and given
        /// a fixed suffix.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string s = "";

            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("⃢", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                // If either the format or the initials are empty, s stays "" and the label shows
                // only the translated hint.
                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string format = PhoneFormat.Text;

                    string front = format.GetBetween("歸", "\uEC2D");

                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        // Empty pieces are kept (StringSplitOptions.None). An input holding one
                        // separator becomes two entries, and those are joined back with one join
                        // separator.
                        string[] numbers = FilterPhoneInitial.Text.Split("鳗", StringSplitOptions.None);

                        List<string> nums = new List<string>();
                        foreach (string number in numbers)
                        {
                            nums.Add(front + number + "䌾䌾");
                        }
                        s = string.Join("ₜₐ", nums);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged. s keeps whatever it held, normally "", so the label still
                // gets the hint text.
                App.Debug("" + ex.Message, "");
            }
            FilterPhoneInitialInfo.Text = s + "䓶䓸" + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Releases the designer's component container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
