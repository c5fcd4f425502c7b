/*
 * Opens the settings dialog over an AppSession and finds its controls by name to check four
 * things. It loads and translates the session's settings. The format, the initials and the
 * save-only box are written to session.Cfg as they change. Reset refills the fields with defaults.
 * On OK it either stores every field and stamps the session, or, for a non-numeric interval,
 * writes to standard error, stays open and stores none of the typed fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

// The dialogs share the display and the tests redirect standard error: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsDialogTests
{
    /// <summary>
    /// Same text as the first entry of the designer's PhoneFormat list, so selecting index 0 yields
    /// it.
    /// </summary>
    const string Indonesia = "+62•••••••••••";
    /// <summary>
    /// Every preview assertion ends with this suffix: two CRLFs and the shared translated hint.
    /// </summary>
    static readonly string Hint = "\r\n\r\n" + BaseConfig<CT>.Current.PhoneInitial;

    /// <summary>
    /// Show, not ShowDialog, returns at once, and the Load handler wired in the designer runs on
    /// first show, so the fields are filled before the asserts.
    /// </summary>
    static FrmVelnoNoSetting Open(AppSession session)
    {
        var form = new FrmVelnoNoSetting(session);
        form.Show();
        return form;
    }

    /// <summary>
    /// Searches recursively, so controls inside tab pages are found; an unknown name throws
    /// IndexOutOfRangeException on the empty result.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    static AppSession Session(AppSettings cfg)
    {
        return new AppSession("code", "name", cfg);
    }

    [Fact]
    public void OpenShowsTheSessionSettingsTranslated()
    {
        // The password goes in encrypted with the program's key container, and the dialog is
        // expected to show it decrypted.
        var cfg = new AppSettings { Username = "alice", Password = "secret".EncryptRSA(""), PhoneFormat = Indonesia,
            FilterPhoneInitial = "812", IsSaveOnlyHasPhone = true, IntervalListMin = 2, IntervalDetailMax = 9, FilterUrls = "spam.example" };
        using (var form = Open(Session(cfg)))
        {
            Assert.Contains(form, App.TranslateForms);
            Assert.Equal("Options", form.Text);
            Assert.Equal("Filters", Find<TabPage>(form, "TabFilters").Text);
            Assert.Equal("Username", Find<Label>(form, "LblUsername").Text);
            Assert.Equal("alice", Find<TextBox>(form, "Username").Text);
            Assert.Equal("secret", Find<TextBox>(form, "Password").Text);
            Assert.Equal(Indonesia, Find<ComboBox>(form, "PhoneFormat").Text);
            Assert.True(Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
            Assert.Equal("2", Find<TextBox>(form, "IntervalListMin").Text);
            Assert.Equal("9", Find<TextBox>(form, "IntervalDetailMax").Text);
            Assert.Equal("spam.example", Find<TextBox>(form, "FilterUrls").Text);
            Assert.Equal("62812\t(9001/9001)" + Hint, Find<Label>(form, "FilterPhoneInitialInfo").Text);
        }
    }

    [Fact]
    public void ChoosingFormatAndTypingInitialsStoresThemAndDrawsThePreview()
    {
        var session = Session(new AppSettings());
        using (var form = Open(session))
        {
            var format = Find<ComboBox>(form, "PhoneFormat");
            format.SelectedIndex = format.FindStringExact("+48•••••••••");
            // The leading plus is dropped, so "+501,601" is stored and shown as "501,601", and
            // each comma-separated entry gets its own preview line, 48501 and 48601.
            Find<TextBox>(form, "FilterPhoneInitial").Text = "+501,601";

            Assert.Equal("+48•••••••••", session.Cfg.PhoneFormat);
            Assert.Equal("501,601", session.Cfg.FilterPhoneInitial);
            Assert.Equal("501,601", Find<TextBox>(form, "FilterPhoneInitial").Text);
            Assert.Equal("48501\t(9001/9001)\r\n48601\t(9001/9001)" + Hint, Find<Label>(form, "FilterPhoneInitialInfo").Text);
        }
    }

    [Fact]
    public void PreviewWithoutPhoneFormatAsksForTheNumber()
    {
        using (var form = Open(Session(new AppSettings())))
        {
            Find<TextBox>(form, "FilterPhoneInitial").Text = "812";

            Assert.Equal("obtain_phone_number" + Hint, Find<Label>(form, "FilterPhoneInitialInfo").Text);
        }
    }

    [Fact]
    public void TickingSaveOnlyWithPhoneStoresItAtOnce()
    {
        var session = Session(new AppSettings());
        using (var form = Open(session))
        {
            var box = Find<CheckBox>(form, "IsSaveOnlyHasPhone");
            // Each toggle reaches session.Cfg before any OK, through the CheckedChanged handler.
            box.Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            box.Checked = false;
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void ResetFillsTheFieldsWithTheDefaults()
    {
        var cfg = new AppSettings { Username = "alice", Password = "secret".EncryptRSA(""), PhoneFormat = Indonesia,
            IntervalNextPageMax = 30, FilterUrls = "spam.example" };
        using (var form = Open(Session(cfg)))
        {
            // Reset refills only the controls, so the test reads the controls rather than
            // session.Cfg.
            Find<Button>(form, "BtnReset").PerformClick();

            var defaults = new AppSettings();
            Assert.Equal("", Find<TextBox>(form, "Username").Text);
            Assert.Equal("", Find<TextBox>(form, "Password").Text);
            Assert.Equal(defaults.PhoneFormat, Find<ComboBox>(form, "PhoneFormat").Text);
            Assert.Equal(defaults.FilterPhoneInitial, Find<TextBox>(form, "FilterPhoneInitial").Text);
            Assert.Equal("5", Find<TextBox>(form, "IntervalNextPageMax").Text);
            Assert.Equal("", Find<TextBox>(form, "FilterUrls").Text);
        }
    }

    [Fact]
    public void OkStoresTheFieldsAndTheDialogShowsThemAgain()
    {
        var session = Session(new AppSettings());
        var before = DateTime.UtcNow;
        using (var form = Open(session))
        {
            Find<TextBox>(form, "Username").Text = "bob";
            Find<TextBox>(form, "Password").Text = "pa55";
            Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
            Find<TextBox>(form, "FilterPhoneInitial").Text = "812";
            // The test expects a typed 0 to be stored as 1, and the trailing newline in the URL
            // list to be dropped.
            Find<TextBox>(form, "IntervalListMin").Text = "0";
            Find<TextBox>(form, "IntervalDetailMax").Text = "8";
            Find<TextBox>(form, "FilterUrls").Text = "spam.example\n";
            Find<Button>(form, "btnOK").PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        var cfg = session.Cfg;
        Assert.Equal("bob", cfg.Username);
        // The stored password differs from the typed one, yet reopening shows the typed text, so
        // OK stores it in a form the dialog reverses.
        Assert.NotEqual("pa55", cfg.Password);
        Assert.Equal(Indonesia, cfg.PhoneFormat);
        Assert.Equal("812", cfg.FilterPhoneInitial);
        Assert.Equal(1, cfg.IntervalListMin);
        Assert.Equal(8, cfg.IntervalDetailMax);
        Assert.Equal("spam.example", cfg.FilterUrls);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        Assert.InRange(session.LastUpdate, before, DateTime.UtcNow);

        using (var form = Open(session))
        {
            Assert.Equal("pa55", Find<TextBox>(form, "Password").Text);
        }
    }

    [Fact]
    public void OkWithANonNumericIntervalReportsItKeepsTheDialogOpenAndStoresNoOtherField()
    {
        var cfg = new AppSettings { IntervalDetailMax = 9, FilterUrls = "spam.example" };
        var session = Session(cfg);
        var stamp = session.LastUpdate;
        var error = new StringWriter();
        var stderr = Console.Error;
        // Standard error is swapped for a StringWriter so the message can be read, and the finally
        // block restores it even when an assertion throws.
        Console.SetError(error);
        try
        {
            using (var form = Open(session))
            {
                Find<TextBox>(form, "Username").Text = "carol";
                // The index change is stored at once by its handler, which is why cfg.PhoneFormat
                // holds this format even after the failed OK.
                Find<ComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                Find<TextBox>(form, "IntervalListMin").Text = "3";
                Find<TextBox>(form, "IntervalDetailMax").Text = "ten";
                Find<TextBox>(form, "FilterUrls").Text = "other.example";
                Find<Button>(form, "btnOK").PerformClick();
                // DialogResult None shows that the click on "ten" left the dialog open.
                Assert.Equal(DialogResult.None, form.DialogResult);
            }
        }
        finally
        {
            Console.SetError(stderr);
        }
        Assert.StartsWith("[FrmVelnoNoSetting][btnOK_Click][line:3] ", error.ToString());
        Assert.Equal("", cfg.Username);
        Assert.Equal(Indonesia, cfg.PhoneFormat);
        Assert.Equal(1, cfg.IntervalListMin);
        Assert.Equal(9, cfg.IntervalDetailMax);
        Assert.Equal("spam.example", cfg.FilterUrls);
        // Unchanged fields and stamp show that the failed OK stored nothing typed.
        Assert.Equal(stamp, session.LastUpdate);
    }
}
