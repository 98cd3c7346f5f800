/*
 * Runs every test body on one background STA thread with a WinForms synchronization context, fed
 * through a blocking queue, while Run waits on a done event. Errors from a body, from WinForms
 * event handlers or from a WhenOpen handler go to one static field that Run rethrows. Open writes
 * the session file and shows the form, Saved reads that file back, and Pump, Find and WhenOpen let
 * a test wait for, reach and drive controls on that thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;

/// <summary>Runs a test on a UI thread of its own and opens the main window as Program.Main does,
/// from a saved session file.</summary>
static class Ui
{
    public static readonly string SessionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NewhomesforsaleCoUk.json");

    private static Exception error;
    /// <summary>
    /// Bodies are taken one at a time, so two Run calls never overlap on the thread.
    /// </summary>
    private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    /// <summary>Every test runs on the same UI thread: Mono's WinForms marshals to one only.</summary>
    static Ui()
    {
        var thread = new Thread(() =>
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Exceptions that escape event handlers are kept here instead of ending in the
            // WinForms error dialog.
            Application.ThreadException += (s, e) => error = error ?? e.Exception;
            foreach (var body in work.GetConsumingEnumerable()) body();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public static void Run(Action body)
    {
        var done = new ManualResetEventSlim();
        // Cleared for each test, so an earlier test's error is not rethrown.
        error = null;
        work.Add(() =>
        {
            try { body(); }
            catch (Exception ex) { error = error ?? ex; }
            done.Set();
        });
        done.Wait();
        if (error != null) throw new Exception(error.Message, error);
    }

    public static AppSession NewSession()
    {
        return new AppSession("NewhomesforsaleCoUk", "newhomesforsale.co.uk", new AppSettings());
    }

    public static FrmNewhomesforsaleCoUk Open(AppSession session)
    {
        File.WriteAllText(SessionFile, JsonConvert.SerializeObject(session));
        var form = new FrmNewhomesforsaleCoUk();
        form.Show();
        // Returns after 5 s even if Driver is never set.
        Pump(() => form.Driver != null);
        return form;
    }

    public static AppSession Saved()
    {
        return JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile));
    }

    public static void Pump(Func<bool> done, int timeoutMs = 5000)
    {
        var until = DateTime.Now.AddMilliseconds(timeoutMs);
        // Returns without error on timeout; the caller's asserts find the failure.
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    /// <summary>Acts on the dialog once it is open, from inside its modal loop.</summary>
    public static void WhenOpen<T>(Action<T> act) where T : Form
    {
        // A form timer ticks on the UI thread even inside ShowDialog's modal loop, which is how
        // act runs while the dialog is open.
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            timer.Dispose();
            try { act(dialog); }
            catch (Exception ex) { error = error ?? ex; dialog.Close(); }
        };
        timer.Start();
    }
}
