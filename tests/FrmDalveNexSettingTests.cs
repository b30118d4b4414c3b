/*
 * Tests the settings dialog as the larger program opens it: each test wraps an AppSettings in an
 * AppSession, builds the dialog, finds controls by the names the designer copies from its fields,
 * types or clicks, then checks the controls or the session. The last test calls SetData alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

// Drives the real dialog as the larger program opens it, finding its controls by name.
public class FrmDalveNexSettingTests
{
    /// <summary>
    /// Show raises Load, which the designer wires to the dialog's load handler, and makes the
    /// buttons selectable so PerformClick works.
    /// </summary>
    private static FrmDalveNexSetting Open(AppSession session)
    {
        var form = new FrmDalveNexSetting(session);
        form.Show();
        return form;
    }

    /// <summary>
    /// Searches nested controls, since the fields sit in tab pages or the button footer; with no
    /// match the [0] index throws, so a renamed field fails loudly.
    /// </summary>
    private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    private static string Text(Form form, string name) => Find<Control>(form, name).Text;

    private static void Set(Form form, string name, string text) => Find<Control>(form, name).Text = text;

    /// <summary>
    /// The button's DialogResult reaches the form before the Click handlers run, so a handler that
    /// rejects input must reset it to None, as the non-number test expects.
    /// </summary>
    private static void Click(Form form, string name) => Find<Button>(form, name).PerformClick();

    [Fact]
    public void OpeningLoadsTheSettingsWithThePasswordDecrypted()
    {
        // The "" key selects the program's own key container; the box is expected to show the
        // plain text.
        var cfg = new AppSettings { Username = "alice", Password = "s3cret".EncryptRSA(""), PhoneFormat = "{62Ʉ1}", IntervalDetailMax = 9, FilterUrls = "a.com" };
        using (var form = Open(new AppSession("olx", "OLX", cfg)))
        {
            Assert.Equal("alice", Text(form, "Username"));
            Assert.Equal("s3cret", Text(form, "Password"));
            Assert.Equal("{62Ʉ1}", Text(form, "PhoneFormat"));
            Assert.Equal("9", Text(form, "IntervalDetailMax"));
            Assert.Equal("a.com", Text(form, "FilterUrls"));
        }
    }

    [Fact]
    public void OkSavesTheFieldsAndStampsLastUpdateInUtc()
    {
        // Default has Kind Unspecified, so the Kind and age checks pass only if OK writes a new
        // value.
        var session = new AppSession("olx", "OLX", new AppSettings()) { LastUpdate = default(DateTime) };
        using (var form = Open(session))
        {
            Set(form, "Username", "bob");
            Set(form, "Password", "pw");
            // Expected to be saved as 1, so a zero minimum is raised; the trailing ; is expected
            // to be dropped.
            Set(form, "IntervalListMin", "0");
            Set(form, "FilterUrls", "a.com;b.com;");
            Click(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        Assert.Equal("bob", session.Cfg.Username);
        // Stored encrypted, yet decrypts back with the same key.
        Assert.NotEqual("pw", session.Cfg.Password);
        Assert.Equal("pw", session.Cfg.Password.DecryptRSA(""));
        Assert.Equal(1, session.Cfg.IntervalListMin);
        Assert.Equal("a.com;b.com", session.Cfg.FilterUrls);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        Assert.True((DateTime.UtcNow - session.LastUpdate).TotalMinutes < 1);
    }

    [Fact]
    public void OkWithANonNumberIntervalWarnsKeepsTheDialogOpenAndSavesNothing()
    {
        var session = new AppSession("olx", "OLX", new AppSettings());
        var warnings = new List<string>();
        using (var form = Open(session))
        using (var closer = new Timer { Interval = 100 })
        {
            // Ticks inside the message loop of whatever OK opens, closing every other open form
            // and recording its caption; exactly one, captioned like the dialog, is expected.
            closer.Tick += (s, e) => { foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList()) { warnings.Add(box.Text); box.Close(); } };
            Set(form, "Username", "carol");
            Set(form, "IntervalDetailMin", "7");
            Set(form, "IntervalDetailMax", "x");
            closer.Start();
            Click(form, "btnOK");
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal(new[] { form.Text }, warnings);
        }
        // Even the valid username is not written, so nothing is saved when any field fails.
        Assert.NotEqual("carol", session.Cfg.Username);
        Assert.NotEqual(7, session.Cfg.IntervalDetailMin);
    }

    [Fact]
    public void ResetShowsTheDefaults()
    {
        // Reset is expected to match a fresh AppSettings' initial values.
        var defaults = new AppSettings();
        var cfg = new AppSettings { Username = "alice", IntervalListMax = 9, FilterPhoneInitial = "8", FilterUrls = "a.com" };
        using (var form = Open(new AppSession("olx", "OLX", cfg)))
        {
            Click(form, "BtnReset");
            Assert.Equal(defaults.Username, Text(form, "Username"));
            Assert.Equal(defaults.IntervalListMax.ToString(), Text(form, "IntervalListMax"));
            Assert.Equal(defaults.FilterPhoneInitial, Text(form, "FilterPhoneInitial"));
            Assert.Equal(defaults.FilterUrls, Text(form, "FilterUrls"));
        }
    }

    [Fact]
    public void PhoneInitialsBecomeOnePatternEach()
    {
        var session = new AppSession("olx", "OLX", new AppSettings { PhoneFormat = "{62Ʉ1}" });
        var info = BaseConfig<TranslationText>.Current.PhoneInitial;
        using (var form = Open(session))
        {
            // TextChanged is expected to drop spaces, write the session at once and rebuild the
            // info: "8; 9" gives one pattern per initial joined by |, then a space and
            // PhoneInitial; "" leaves only the space and that text.
            Set(form, "FilterPhoneInitial", "8; 9");
            Assert.Equal("8;9", Text(form, "FilterPhoneInitial"));
            Assert.Equal("8;9", session.Cfg.FilterPhoneInitial);
            Assert.Equal("628Ʉ2}|629Ʉ2} " + info, Text(form, "FilterPhoneInitialInfo"));
            Set(form, "FilterPhoneInitial", "");
            Assert.Equal(" " + info, Text(form, "FilterPhoneInitialInfo"));
        }
    }

    [Fact]
    public void SaveOnlyHasPhoneIsSetAtOnce()
    {
        var session = new AppSession("olx", "OLX", new AppSettings());
        using (var form = Open(session))
        {
            // Without OK, CheckedChanged alone is expected to write the session.
            Find<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }
    }

    [Fact]
    public void TranslateFormTakesTheSharedTexts()
    {
        // Current is shared, so Options is restored in finally; the constructor alone applies the
        // texts, without Show.
        var texts = BaseConfig<TranslationText>.Current;
        var options = texts.Options;
        texts.Options = "Opsi";
        try
        {
            using (var form = new FrmDalveNexSetting(new AppSession("olx", "OLX", new AppSettings())))
            {
                Assert.Equal("Opsi", form.Text);
                Assert.Equal("Opsi", Text(form, "TabOptions"));
                Assert.Equal(texts.GetDetail, Text(form, "LblIntervalDetail"));
                Assert.NotEqual(Text(form, "LblIntervalList"), Text(form, "LblIntervalDetail"));
            }
        }
        finally { texts.Options = options; }
    }

    [Fact]
    public void SetDataSwapsBothListsAndKeepsTheRest()
    {
        // A null AppSettings is accepted; Assert.Same checks that SetData keeps the lists by
        // reference, while Targets and JmlInsert stay and LastUpdate is restamped in UTC.
        var session = new AppSession("olx", "OLX", null) { JmlInsert = 3, LastUpdate = default(DateTime) };
        var target = new LeadTarget();
        session.Targets.Add(target);
        var results = new List<Lead> { new Lead() };
        var logs = new List<Log>();
        session.SetData(results, logs);
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Same(target, Assert.Single(session.Targets));
        Assert.Equal(3, session.JmlInsert);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
    }
}
