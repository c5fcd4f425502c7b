using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmVelnoNoSetting
    {
        private void InitializeComponent()
        {
            ClientSize = new Size(500, 550);
            Tab1 = Place(new Sunny.UI.UITabControl(), this, nameof(Tab1), 10, 10, 480);
            Tab1.Height = 490;
            TabOptions = Place(new TabPage(), Tab1, nameof(TabOptions), 0, 0, 0);
            TabFilters = Place(new TabPage(), Tab1, nameof(TabFilters), 0, 0, 0);

            LblLogin = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblLogin), 10, 10, 440);
            LblUsername = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblUsername), 20, 40, 110);
            Username = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(Username), 130, 40, 200);
            LblPassword = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblPassword), 20, 70, 110);
            Password = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(Password), 130, 70, 200);
            Password.PasswordChar = '*';

            LblOptions = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblOptions), 10, 105, 440);
            IsSaveOnlyHasPhone = Place(new Sunny.UI.UICheckBox(), TabOptions, nameof(IsSaveOnlyHasPhone), 20, 130, 430);
            LblPhoneFormat = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblPhoneFormat), 20, 160, 110, "Phone format");
            PhoneFormat = Place(new Sunny.UI.UIComboBox(), TabOptions, nameof(PhoneFormat), 130, 160, 200);
            PhoneFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            PhoneFormat.Items.AddRange(new object[] { "+62•••••••••••", "+48•••••••••", "+380•••••••••", "+351•••••••••", "+40•••••••••" });
            LblFilterPhoneInitial = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblFilterPhoneInitial), 20, 190, 110, "Phone initials");
            FilterPhoneInitial = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(FilterPhoneInitial), 130, 190, 200);
            FilterPhoneInitialInfo = Place(new Sunny.UI.UILabel(), TabOptions, nameof(FilterPhoneInitialInfo), 130, 220, 320);
            FilterPhoneInitialInfo.Height = 90;

            LblInterval = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblInterval), 10, 315, 440);
            LblIntervalList = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblIntervalList), 20, 340, 110);
            IntervalListMin = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalListMin), 130, 340, 50);
            uiLabel11 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(uiLabel11), 185, 340, 15, "-");
            IntervalListMax = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalListMax), 205, 340, 50);
            LblSecond1 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblSecond1), 260, 340, 100);
            LblIntervalNextPage = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblIntervalNextPage), 20, 370, 110);
            IntervalNextPageMin = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalNextPageMin), 130, 370, 50);
            uiLabel7 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(uiLabel7), 185, 370, 15, "-");
            IntervalNextPageMax = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalNextPageMax), 205, 370, 50);
            LblSecond2 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblSecond2), 260, 370, 100);
            LblIntervalDetail = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblIntervalDetail), 20, 400, 110);
            IntervalDetailMin = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalDetailMin), 130, 400, 50);
            uiLabel1 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(uiLabel1), 185, 400, 15, "-");
            IntervalDetailMax = Place(new Sunny.UI.UITextBox(), TabOptions, nameof(IntervalDetailMax), 205, 400, 50);
            LblSecond3 = Place(new Sunny.UI.UILabel(), TabOptions, nameof(LblSecond3), 260, 400, 100);
            BtnReset = Place(new Sunny.UI.UISymbolButton(), TabOptions, nameof(BtnReset), 130, 430, 150);

            LblFilterUrls = Place(new Sunny.UI.UILabel(), TabFilters, nameof(LblFilterUrls), 10, 10, 440);
            FilterUrls = Place(new Sunny.UI.UITextBox(), TabFilters, nameof(FilterUrls), 10, 40, 440);
            FilterUrls.Multiline = true;
            FilterUrls.AcceptsReturn = true;
            FilterUrls.ScrollBars = ScrollBars.Vertical;
            FilterUrls.Height = 400;

            Load += FrmVelnoNoSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }

        private static T Place<T>(T control, Control parent, string name, int x, int y, int width, string text = null) where T : Control
        {
            control.Name = name;
            control.SetBounds(x, y, width, control.Height);
            if (text != null) control.Text = text;
            parent.Controls.Add(control);
            return control;
        }
    }
}
