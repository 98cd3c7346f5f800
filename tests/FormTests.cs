/*
 * Drives the main window and its options dialog through their controls on the single UI thread
 * that Ui.Run provides. Each test writes a session to disk through Ui.Open, changes controls found
 * by name, and reads the file back with Ui.Saved to check what the window stored. Waits for async
 * work go through Ui.Pump, which returns when its condition holds or its timeout passes, so a wait
 * that never ends fails in the assert after it. Tests run one at a time because they all share one
 * session file and one UI thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.Web.WebView2.Core;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each job of the main window and the options dialog, run as a user runs it.</summary>
public class FormTests
{
    /// <summary>
    /// Set as LastProcess in the resume test, where the window then opens already processing; a run
    /// that has ended leaves LastProcess empty.
    /// </summary>
    const string Marker = "ﰯﰍﰜﰬﰍﰜﰉﰁﰄ";

    /// <summary>
    /// Url ends in the lead's name, so two leads differ in name and link; Phone and City are fixed
    /// and are read back in export columns 2 and 5.
    /// </summary>
    static Lead NewLead(string name)
    {
        return new Lead { Name = name, Phone = "01132000000", City = "Leeds", Url = "https://www.newhomesforsale.co.uk/a/b/c/d/" + name };
    }

    [Fact]
    public void Window_StartsFromTheSavedSession()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            session.Category = "Leeds";
            session.TargetLimit = 25;
            session.Results.AddRange(new[] { NewLead("Oak"), NewLead("Elm") });
            // Open writes the session to the file the form loads, so every value checked below has
            // gone through that file.
            using (var form = Ui.Open(session))
            {
                Assert.Equal("newhomesforsale.co.uk", form.Text);
                Assert.Equal(CT.Current.Start, Ui.Find<Button>(form, "BtnProses").Text);
                Assert.Equal(CT.Current.Category, Ui.Find<Label>(form, "LblCategory").Text);
                Assert.Equal("Leeds", Ui.Find<TextBox>(form, "Category").Text);
                Assert.Equal(25, Ui.Find<NumericUpDown>(form, "LimitResults").Value);
                // Cell 0 of each row holds the lead name, in Results order.
                Assert.Equal(new[] { "Oak", "Elm" }, Ui.Find<DataGridView>(form, "Grid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.True(Ui.Find<Button>(form, "BtnExportToExcel").Visible);
                // The browser opens on the site's home page, not on either lead's Url.
                Assert.Equal("https://www.newhomesforsale.co.uk/", Ui.Find<BrowserView>(form, "Browser").WebView.CoreWebView2.Source);
            }
        });
    }

    [Fact]
    public void Start_TakesTheFieldsRunsTheListAndLogsThatNoCardWasFound()
    {
        Ui.Run(() =>
        {
            using (var form = Ui.Open(Ui.NewSession()))
            {
                Ui.Find<TextBox>(form, "Category").Text = "Leeds";
                Ui.Find<NumericUpDown>(form, "LimitResults").Value = 3;
                // The click starts a run; Pump waits up to 5 s for the run to end with at least
                // one log.
                Ui.Find<Button>(form, "BtnProses").PerformClick();
                Ui.Pump(() => !form.Session.IsProcessing && form.Session.Logs.Count >= 1);

                // Read from disk, so the checks cover what the window saved as well as what it
                // holds.
                var saved = Ui.Saved();
                Assert.Equal("Leeds", saved.Category);
                // SearchKeyword is filled from the Category text.
                Assert.Equal("Leeds", saved.SearchKeyword);
                Assert.Equal(3, saved.TargetLimit);
                Assert.False(saved.IsProcessing);
                // An ended run clears LastProcess, unlike the resume test, where a non-empty value
                // makes the window open mid-run.
                Assert.Equal("", saved.LastProcess);
                Assert.Equal(CT.Current.Start, Ui.Find<Button>(form, "BtnProses").Text);
                Assert.True(Ui.Find<TextBox>(form, "Category").Enabled);
                // The log: no card found, in the window and in the session; the stopped run
                // goes on to no next page.
                Assert.Contains(form.Session.Logs, l => l.Type == "儆儡儩儠");
                // Each session log has exactly one row in LogList.
                Assert.Equal(form.Session.Logs.Count, Ui.Find<ListBox>(form, "LogList").Items.Count);
                Assert.DoesNotContain(Ui.Find<ListBox>(form, "LogList").Items.Cast<string>(), i => i.EndsWith(CT.Current.LimitResults));
                Assert.Contains(saved.Logs, l => l.Type == "儆儡儩儠");
            }
        });
    }

    [Fact]
    public void Resume_GathersTheSavedTargetsUntilStopped()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            session.LastProcess = Marker;
            // Two targets set the progress bar Maximum to 2; the one earlier result gives the grid
            // a single row.
            session.Targets.Add(new LeadTarget("1", "Oak", "https://www.newhomesforsale.co.uk/a/b/c/d/1", "NewhomesforsaleCoUk", ""));
            session.Targets.Add(new LeadTarget("2", "Elm", "https://www.newhomesforsale.co.uk/a/b/c/d/2", "NewhomesforsaleCoUk", ""));
            session.Results.Add(NewLead("Ash"));
            // Taken before Open, so a later LastUpdate proves a save after the window opened.
            var opened = DateTime.UtcNow;
            using (var form = Ui.Open(session))
            {
                var proses = Ui.Find<Button>(form, "BtnProses");
                var progres = Ui.Find<ProgressBar>(form, "Progres");
                Assert.True(form.Session.IsProcessing);
                Assert.Equal(CT.Current.Stop, proses.Text);
                Assert.False(Ui.Find<TextBox>(form, "Category").Enabled);
                Assert.False(Ui.Find<Button>(form, "BtnOtherOptions").Enabled);
                Assert.True(progres.Visible);
                Assert.Equal(2, progres.Maximum);
                Assert.Equal(0, progres.Value);
                Assert.Equal(1, Ui.Find<DataGridView>(form, "Grid").Rows.Count);
                // The first target's Url is loaded at once, before any pump.
                Assert.Equal("https://www.newhomesforsale.co.uk/a/b/c/d/1", Ui.Find<BrowserView>(form, "Browser").WebView.CoreWebView2.Source);

                // The stand-in page never shows the details: the wait runs out, is logged, and the
                // run goes on to the next listing.
                var browser = Ui.Find<BrowserView>(form, "Browser").WebView.CoreWebView2;
                // The long timeout is needed because the move to the second target comes only
                // after the details wait runs out.
                Ui.Pump(() => browser.Source.EndsWith("/2"), 40000);
                // Exactly one WaitExtract log so far, from the first target.
                Assert.Single(form.Session.Logs, l => l.Message == CT.Current.WaitExtract);
                Assert.Equal("https://www.newhomesforsale.co.uk/a/b/c/d/2", browser.Source);
                Assert.True(form.Session.IsProcessing);
                Assert.True(Ui.Saved().LastUpdate > opened, "timerSaveSetting saves while the run goes on");

                // A click during a run stops it; the checks that follow run with no pump, so the
                // stop has to take effect at once.
                proses.PerformClick();
                Assert.False(form.Session.IsProcessing);
                Assert.Equal(CT.Current.Start, proses.Text);
                Assert.True(Ui.Find<TextBox>(form, "Category").Enabled);
                Assert.False(progres.Visible);
                Assert.True(Ui.Find<Button>(form, "BtnExportToExcel").Visible);
                Assert.False(Ui.Saved().IsProcessing);

                // The wait under way runs out before the window closes; the stopped run ends there.
                Ui.Pump(() => form.Session.Logs.Count(l => l.Message == CT.Current.WaitExtract) == 2, 40000);
            }
        });
    }

    [Fact]
    public void Waiting_CountsDownAndHidesAtZero()
    {
        Ui.Run(() =>
        {
            using (var form = Ui.Open(Ui.NewSession()))
            {
                var waiting = Ui.Find<Label>(form, "Waiting");
                // The label starts at "2 " plus the seconds word and drops by one each tick until
                // it hides.
                form.ShowWaiting(2);
                Assert.True(waiting.Visible);
                Assert.Equal("2 " + CT.Current.Seconds, waiting.Text);
                // The default 5 s pump covers the step from 2 to 1, and the next pump covers the
                // step from 1 to hidden.
                Ui.Pump(() => waiting.Text.StartsWith("1 "));
                Assert.True(waiting.Visible);
                Ui.Pump(() => !waiting.Visible);
                Assert.False(waiting.Visible);
            }
        });
    }

    [Fact]
    public void Options_StoresTheSettingsAndShowsThemAgain()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            // Set before Open, so the dialog showing 7 proves it reads the saved settings.
            session.Cfg.IntervalDetailMax = 7;
            using (var form = Ui.Open(session))
            {
                var browser = Ui.Find<BrowserView>(form, "Browser");
                // Armed before the click because ShowDialog blocks the click until the dialog
                // closes; the handler runs inside the modal loop.
                Ui.WhenOpen<FrmNewhomesforsaleCoUkSetting>(dialog =>
                {
                    Assert.Equal("7", Ui.Find<TextBox>(dialog, "IntervalDetailMax").Text);
                    Ui.Find<TextBox>(dialog, "Password").Text = "secret";
                    Ui.Find<ComboBox>(dialog, "PhoneFormat").SelectedItem = "{44xxxxxxxxxx}";
                    // Space-separated initial digits: 7 and 20.
                    Ui.Find<TextBox>(dialog, "FilterPhoneInitial").Text = "7 20";
                    // Each initial is previewed after the format's leading digits between "{" and
                    // "x", which are 44 here, so 7 gives 447 and 20 gives 4420.
                    Assert.StartsWith("447⇒⇒4420⇒", Ui.Find<Label>(dialog, "FilterPhoneInitialInfo").Text);
                    // The blocked navigation at the end shows the pattern reaches the running
                    // browser as well as the saved settings.
                    Ui.Find<TextBox>(dialog, "FilterUrls").Text = "*/blocked/*";
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Ui.Find<Button>(form, "BtnOtherOptions").PerformClick();

                var cfg = Ui.Saved().Cfg;
                // Stored RSA-encrypted; DecryptRSA with the same argument the tests give
                // EncryptRSA gets the text back.
                Assert.NotEqual("secret", cfg.Password);
                Assert.Equal("secret", cfg.Password.DecryptRSA(""));
                Assert.Equal("{44xxxxxxxxxx}", cfg.PhoneFormat);
                Assert.Equal("7 20", cfg.FilterPhoneInitial);
                Assert.False(browser.NavigateAndWaitAsync("https://example.com/blocked/1", 1000).Result);

                // A second open shows the stored password decrypted back into its field.
                Ui.WhenOpen<FrmNewhomesforsaleCoUkSetting>(dialog =>
                {
                    Assert.Equal("secret", Ui.Find<TextBox>(dialog, "Password").Text);
                    Ui.Find<Button>(dialog, "btnCancel").PerformClick();
                });
                Ui.Find<Button>(form, "BtnOtherOptions").PerformClick();
            }
        });
    }

    [Fact]
    public void Options_ResetShowsTheDefaultsAndAnEmptiedIntervalIsSavedAsZero()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            session.Cfg.IntervalListMin = 3;
            session.Cfg.IntervalDetailMax = 7;
            // Console output is captured while the dialog runs, so the last assert can check that
            // no StgStep text was printed.
            var console = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(console);
            using (var form = Ui.Open(session))
            {
                Ui.WhenOpen<FrmNewhomesforsaleCoUkSetting>(dialog =>
                {
                    // Reset replaces the saved 3 and 7 with the defaults 1 and 5.
                    Ui.Find<Button>(dialog, "BtnReset").PerformClick();
                    Assert.Equal("1", Ui.Find<TextBox>(dialog, "IntervalListMin").Text);
                    Assert.Equal("5", Ui.Find<TextBox>(dialog, "IntervalDetailMax").Text);
                    // The emptied field is saved as 0 on OK.
                    Ui.Find<TextBox>(dialog, "IntervalListMin").Text = "";
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Ui.Find<Button>(form, "BtnOtherOptions").PerformClick();
                // Restored before the asserts, so a failing assert still leaves Console writing to
                // its old output.
                Console.SetOut(stdout);

                var cfg = Ui.Saved().Cfg;
                Assert.Equal(0, cfg.IntervalListMin);
                Assert.Equal(5, cfg.IntervalDetailMax);
                Assert.DoesNotContain("StgStep", console.ToString());
            }
        });
    }

    [Fact]
    public void BlockedUrls_RefuseTheMatchingNavigationsOnly()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            // Only Urls matching the host wildcard are refused; the site Url below matches
            // nothing, so it loads and Source follows it.
            session.Cfg.FilterUrls = "*.doubleclick.net/*";
            using (var form = Ui.Open(session))
            {
                var browser = Ui.Find<BrowserView>(form, "Browser");
                Assert.False(browser.NavigateAndWaitAsync("https://ad.doubleclick.net/x", 1000).Result);
                Assert.True(browser.NavigateAndWaitAsync("https://www.newhomesforsale.co.uk/leeds", 1000).Result);
                Assert.Equal("https://www.newhomesforsale.co.uk/leeds", browser.WebView.CoreWebView2.Source);
            }
        });
    }

    [Fact]
    public void Export_WritesAHeaderAndARowPerLead()
    {
        Ui.Run(() =>
        {
            var session = Ui.NewSession();
            session.Results.AddRange(new[] { NewLead("Oak"), NewLead("Elm") });
            // A fixed name in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "obsalin-export.xlsx");
            using (var form = Ui.Open(session))
            {
                // Called directly, with no file dialog; the form is disposed before ClosedXML
                // opens the file.
                form.ExportToExcel(file);
            }
            using (var workbook = new XLWorkbook(file))
            {
                var sheet = workbook.Worksheets.First();
                // Row 1 holds eleven header cells; leads follow from row 2 in Results order, so
                // Elm's City is at row 3, column 5.
                Assert.Equal(new[] { "Name", "Phone", "Phone2", "Address", "City", "State", "Country", "Website", "Category", "Url", "Photo" },
                    sheet.Row(1).CellsUsed().Select(c => c.GetString()));
                Assert.Equal("Oak", sheet.Cell(2, 1).GetString());
                Assert.Equal("01132000000", sheet.Cell(2, 2).GetString());
                Assert.Equal("Leeds", sheet.Cell(3, 5).GetString());
                // One header row plus two leads makes 3 the last used row.
                Assert.Equal(3, sheet.LastRowUsed().RowNumber());
            }
        });
    }
}
