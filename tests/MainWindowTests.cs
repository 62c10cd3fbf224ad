/*
 * Runs the main form end to end on local HTML pages. Each test writes pages into its own temporary
 * folder, lists their file URIs as targets of session s, opens the form and clicks, then pumps
 * messages until the progress bar hides and checks the grid and the s.json left behind. Since the
 * tests change the process-wide current directory, they rely on parallel runs being off.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Xunit;

public class MainWindowTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a fresh folder.
    /// </summary>
    private readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    private readonly AppSession Session;

    public MainWindowTests()
    {
        // LoadSession reads a relative s.json, so this points it at the new folder, where none
        // exists yet and a fresh session results.
        Directory.SetCurrentDirectory(Folder);
        Session = Program.LoadSession("s");
        Session.Cfg.IntervalDetailMin = Session.Cfg.IntervalDetailMax = 0;
    }

    private void AddPage(string name, string body)
    {
        // The title is the file name, which the tests expect as the lead's Name.
        File.WriteAllText(name, $"<html><head><title>{name}</title></head><body>{body}</body></html>");
        Session.Targets.Add(new LeadTarget { Url = new Uri(Path.Combine(Folder, name)).AbsoluteUri });
    }

    private static FrmFindjobCoKr Open(AppSession session, params string[] clicks)
    {
        var form = new FrmFindjobCoKr(session);
        form.Show();
        foreach (var button in clicks)
            Ui.Click(form, button);
        // Waits only while Progres is visible, for at most 20 s; DoEvents lets queued UI work,
        // such as continuations of awaited downloads, run on this thread.
        for (var watch = Stopwatch.StartNew(); Ui.Get<ProgressBar>(form, "Progres").Visible && watch.ElapsedMilliseconds < 20000; Thread.Sleep(5))
            Application.DoEvents();
        return form;
    }

    private static string[] Names(FrmFindjobCoKr form) => Ui.Get<LeadGrid>(form, "Result").Datas.Select(lead => lead.Name).ToArray();

    [Fact]
    public void RunKeepsALeadPerPageAndBlocksFilteredUrls()
    {
        AddPage("a.html", "No 2024-1234-56789, call 010-1234-5678 or 02-123-4567");
        AddPage("ad.html", "02-123-4567");
        AddPage("gone.html", "");
        File.Delete("gone.html");
        Session.Cfg.FilterUrls = "*/ad.html";
        using (var form = Open(Session, "BtnProses"))
        {
            Assert.Equal(new[] { "a.html" }, Names(form));
            Assert.Equal(1, Ui.Get<LeadGrid>(form, "Result").RowCount);
            Assert.True(Ui.Get<Button>(form, "BtnExportToExcel").Visible);
        }
        var saved = Program.LoadSession("s");
        Assert.Equal("010-1234-5678", Assert.Single(saved.Results).Phone);
        Assert.Empty(saved.Targets);
        Assert.Equal("", saved.LastProcess);
    }

    [Fact]
    public void StopEndsTheRunAfterThePageItIsOn()
    {
        AddPage("a.html", "");
        AddPage("b.html", "");
        // The second click comes before any waiting, so the run stops after a.html and b.html
        // stays in Targets.
        using (var form = Open(Session, "BtnProses", "BtnProses"))
            Assert.Equal(new[] { "a.html" }, Names(form));
        var saved = Program.LoadSession("s");
        Assert.EndsWith("b.html", Assert.Single(saved.Targets).Url);
        Assert.Equal(B.B5(B.B6, B.B1 + B.B2 + B.B3 + B.B4), saved.LastProcess);
    }

    /// <summary>
    /// A session saved with a mid-run LastProcess resumes as soon as the form loads, with no click.
    /// </summary>
    [Fact]
    public void SessionSavedMidwayResumesAtLoad()
    {
        AddPage("b.html", "");
        Session.Results.Add(new Lead { Name = "a.html" });
        Session.LastProcess = B.B5(B.B6, B.B1 + B.B2 + B.B3 + B.B4);
        File.WriteAllText("s.json", JsonConvert.SerializeObject(Session));
        using (var form = Open(Program.LoadSession("s")))
            Assert.Equal(new[] { "a.html", "b.html" }, Names(form));
        Assert.Empty(Program.LoadSession("s").Targets);
    }

    [Fact]
    public void SaveOnlyHasPhoneDropsAPageWithoutPhone()
    {
        AddPage("a.html", "");
        AddPage("b.html", "02-123-4567");
        Session.Cfg.IsSaveOnlyHasPhone = true;
        using (var form = Open(Session, "BtnProses"))
            Assert.Equal(new[] { "b.html" }, Names(form));
    }
}
