using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace Obsalin
{
    public partial class FrmVelnoNoSetting : Sunny.UI.UIEditForm
    {
        #region UI

        private AppSession Session;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        #endregion

        public FrmVelnoNoSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmVelnoNoSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);

            SdhInit = true;

            SetFilterPhoneInitial();

        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            var cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int i = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                i = 2;
                if (IntervalListMin.Text == "0") IntervalListMin.Text = "1";
                if (IntervalListMax.Text == "0") IntervalListMax.Text = "1";

                if (IntervalNextPageMin.Text == "0") IntervalNextPageMin.Text = "1";
                if (IntervalNextPageMax.Text == "0") IntervalNextPageMax.Text = "1";

                if (IntervalDetailMin.Text == "0") IntervalDetailMin.Text = "1";
                if (IntervalDetailMax.Text == "0") IntervalDetailMax.Text = "1";

                if (FilterUrls.Text.Right(1) == "\n") 
                {
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1); 
                }

                i = 3;
                // Convert every interval before storing anything, so that a bad one leaves the settings as they were.
                foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);
                Session.Cfg.Username = Username.Text;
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
                App.Debug(string.Format("[FrmVelnoNoSetting][btnOK_Click][line:{0}] {1}", i, ex.Message), "");
                // Keep the dialog open: the settings were not saved.
                DialogResult = DialogResult.None;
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
            var CT = Sunny.UI.BaseConfig<CT>.Current;

            this.Text = CT.Options;
            TabOptions.Text = CT.Options;
            TabFilters.Text = CT.Filters;

            LblLogin.Text = CT.Login;
            LblUsername.Text = CT.Username;
            LblPassword.Text = CT.Password;

            LblOptions.Text = CT.Options;
            IsSaveOnlyHasPhone.Text = CT.IsSaveOnlyHasPhone;

            LblInterval.Text = CT.Interval;
            LblIntervalList.Text = CT.GetList;
            LblIntervalNextPage.Text = CT.NextPage;
            LblIntervalDetail.Text = CT.GetDetail;

            LblSecond1.Text = CT.Seconds;
            LblSecond2.Text = CT.Seconds;
            LblSecond3.Text = CT.Seconds;

            LblFilterUrls.Text = CT.FilterBlockedUrls;

            BtnReset.Text = CT.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string info = "obtain_phone_number";

            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("+", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text))
                {
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        string countryCode = PhoneFormat.Text.GetBetween("+", "•");

                        if (!String.IsNullOrEmpty(FilterPhoneInitial.Text))
                        {
                            string[] arrTexts = FilterPhoneInitial.Text.Split(new Char[] { ',' });
                            List<string> strList = new List<string>();

                            for (int i = 0; i <= arrTexts.Length - 1; i++)
                            {
                                string initial = arrTexts[i];
                                strList.Add(countryCode + initial + "\t(9001/9001)");
                            }

                            info = string.Join("\r\n", strList);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug("Error: " + ex.Message, "");
            }

            FilterPhoneInitialInfo.Text = info + "\r\n\r\n" + Sunny.UI.BaseConfig<CT>.Current.PhoneInitial;
        }
    }
}
