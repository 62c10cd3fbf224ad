/*
 * Tests the settings dialog on an in-memory session, plus the StringHelper rules. Ui reaches a
 * form's controls through their non-public fields by name, so tests type and click as a user
 * would. The assembly attribute turns off parallel runs, which MainWindowTests needs because it
 * changes the current directory.
 */
using System.Reflection;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Ui
{
    /// <summary>
    /// Private fields of a base class are not found, protected ones such as btnOK are; an unknown
    /// name makes GetField return null and GetValue throw.
    /// </summary>
    public static T Get<T>(Form form, string field) => (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    public static void Type(Form form, string field, string text) => Get<TextBox>(form, field).Text = text;

    /// <summary>
    /// PerformClick raises Click only when the button can be selected, so the form must be shown
    /// first.
    /// </summary>
    public static void Click(Form form, string field) => Get<Button>(form, field).PerformClick();
}

public class SettingTests
{
    private readonly AppSession Session = new AppSession("t", "t", new AppSettings());

    private FrmFindjobCoKrSetting Open()
    {
        var dialog = new FrmFindjobCoKrSetting(Session);
        dialog.Show();
        return dialog;
    }

    [Fact]
    public void OkStoresTheFieldsAndTheDialogShowsThemAgain()
    {
        using (var dialog = Open())
        {
            Assert.Equal("5", Ui.Get<TextBox>(dialog, "IntervalDetailMax").Text);
            Ui.Type(dialog, "Username", "kim");
            Ui.Type(dialog, "Password", "secret");
            Ui.Type(dialog, "IntervalDetailMax", "9");
            Ui.Type(dialog, "FilterUrls", "*.png");
            Ui.Click(dialog, "btnOK");
        }
        Assert.Equal("kim", Session.Cfg.Username);
        Assert.Equal(9, Session.Cfg.IntervalDetailMax);
        Assert.Equal("*.png", Session.Cfg.FilterUrls);
        // The stored password differs from the typed text, yet a new dialog shows the typed text
        // again.
        Assert.NotEqual("secret", Session.Cfg.Password);
        using (var dialog = Open())
            Assert.Equal("secret", Ui.Get<TextBox>(dialog, "Password").Text);
    }

    [Fact]
    public void ResetPutsTheDefaultsBack()
    {
        Session.Cfg.Username = "kim";
        Session.Cfg.IntervalListMin = 7;
        using (var dialog = Open())
        {
            Assert.Equal("7", Ui.Get<TextBox>(dialog, "IntervalListMin").Text);
            Ui.Click(dialog, "BtnReset");
            Assert.Equal("1", Ui.Get<TextBox>(dialog, "IntervalListMin").Text);
            Assert.Equal("", Ui.Get<TextBox>(dialog, "Username").Text);
        }
    }

    /// <summary>
    /// The dialog stops storing at the first field that is not a number: IntervalListMax takes 8,
    /// IntervalNextPageMin keeps 1 after "x", and IntervalDetailMax keeps 5 though 9 was typed.
    /// </summary>
    [Fact]
    public void OkStopsAtAnIntervalThatIsNoNumber()
    {
        using (var dialog = Open())
        {
            Ui.Type(dialog, "IntervalListMax", "8");
            Ui.Type(dialog, "IntervalNextPageMin", "x");
            Ui.Type(dialog, "IntervalDetailMax", "9");
            Ui.Click(dialog, "btnOK");
        }
        Assert.Equal(8, Session.Cfg.IntervalListMax);
        Assert.Equal(1, Session.Cfg.IntervalNextPageMin);
        Assert.Equal(5, Session.Cfg.IntervalDetailMax);
    }

    [Fact]
    public void PhoneInitialsShowBesideTheirText()
    {
        using (var dialog = Open())
        {
            Ui.Type(dialog, "FilterPhoneInitial", "010");
            var info = Ui.Get<Label>(dialog, "FilterPhoneInitialInfo").Text;
            Assert.StartsWith("010", info);
            Assert.EndsWith(BaseConfig<CT>.Current.PhoneInitial, info);
        }
        // Kept without pressing OK, so the text change writes straight to the session.
        Assert.Equal("010", Session.Cfg.FilterPhoneInitial);
    }

    [Fact]
    public void StringHelperRules()
    {
        Assert.Equal("ab", StringHelper.Left("abc", 2));
        Assert.Equal("bc", StringHelper.Right("abc", 2));
        Assert.Equal("", StringHelper.Right("", 1));
        Assert.Equal("b", StringHelper.GetBetween("<t>b</t>", "<t>", "</t>"));
        Assert.Equal("", StringHelper.GetBetween("<t>b", "<t>", "</t>"));
        Assert.Equal("", StringHelper.GetBetween("b</t>", "<t>", "</t>"));
    }
}
