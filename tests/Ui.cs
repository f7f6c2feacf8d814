/*
 * Test harness standing in for the plug-in's host. Menu records the counts the plug-in reports,
 * Site serves fixed HTML pages on a free loopback port and logs each path, and Ui keeps one STA
 * thread running a WinForms message loop that all UI work is marshalled onto. Ui.Open builds and
 * shows the plug-in on that thread. Ui.Saved reads back the session file. Test parallelization is
 * disabled, so tests share the request log and the UI thread one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The host's menu: it keeps each count the plug-in reports.</summary>
public class Menu
{
    /// <summary>
    /// Counts are kept in call order; OnCount runs after each one is added, so tests can react to
    /// it.
    /// </summary>
    public readonly List<string> Counts = new List<string>();

    /// <summary>
    /// Starts as a no-op, so FatherAddCount can call it without a null check.
    /// </summary>
    public Action OnCount = () => { };

    public void FatherAddCount(Account account, string count)
    {
        Counts.Add(count);
        OnCount();
    }
}

/// <summary>Detail pages served on this machine; Requests lists the paths asked for.</summary>
static class Site
{
    public static readonly List<string> Requests = new List<string>();

    public static readonly string Root;

    /// <summary>
    /// Any path not listed here, such as "/blocked", is served an empty body.
    /// </summary>
    static readonly Dictionary<string, string> Pages = new Dictionary<string, string>
    {
        ["/a"] = Page("Blantyre", "+265 999 123 456"),
        ["/gone"] = "<div class=gone>Not found</div>",
        ["/same"] = Page("Lilongwe", "+265-999-123-456"),
        ["/d"] = Page("Zomba", "+265 888 765 432"),
    };

    /// <summary>
    /// The markup matches the selectors in Setup: ".city" wraps "City: X;", the span with the phone
    /// class holds the number, and the button has the show class.
    /// </summary>
    static string Page(string city, string phone) => $"<p class=city>City: {city};</p><button class=show>Show</button><span class=phone>{phone}</span>";

    static Site()
    {
        // Port 0 lets the OS pick a free port; the probe is then stopped so that HttpListener can
        // bind the same port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Root = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(Root + "/");
        listener.Start();
        // Background loop that serves requests one at a time for the life of the process; each
        // path is logged under a lock before the response is written.
        Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext context = await listener.GetContextAsync();
                lock (Requests)
                    Requests.Add(context.Request.Url.AbsolutePath);
                byte[] body = Encoding.UTF8.GetBytes(Pages.TryGetValue(context.Request.Url.AbsolutePath, out string page) ? page : "");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });
    }

    /// <summary>The settings a user fills in for these pages, with no waiting between them.</summary>
    public static void Setup(AppSession session, params string[] paths)
    {
        // Zero detail intervals remove the waits. The CityDbExpect and CityDbExpectEnd markers
        // bracket the city text the way GetBetween does in its test.
        session.Cfg = new AppSettings
        {
            PhoneFormat = "歸0\uEC2D<start>265<end>",
            FilterPhoneInitial = "",
            FilterUrls = "",
            IntervalDetailMin = 0,
            IntervalDetailMax = 0,
            PhoneScript = ".gone",
            DetailDataExpect = ".city",
            CityScript = "e => e.textContent",
            CityDbExpect = "City: ",
            CityDbExpectEnd = ";",
            PhoneButtonScript = ".show",
            DetailPhoneScript = ".phone",
        };
        // Each target's Name is its bare path, and its Url is the full local address.
        session.Targets = paths.Select(path => new LeadTarget { Url = Root + path, Name = path }).ToList();
    }
}

/// <summary>One UI thread for all tests, as the host has.</summary>
static class Ui
{
    /// <summary>
    /// Starting the thread in the static initializer runs it once, on first use of Ui.
    /// </summary>
    static readonly Control Invoker = Start();

    static Control Start()
    {
        Control invoker = null;
        var ready = new ManualResetEventSlim();
        var thread = new Thread(() =>
        {
            invoker = new Control();
            // Reading Handle creates the window handle on this thread; Invoke needs it, and it
            // decides which thread calls are marshalled to.
            invoker.Handle.ToString();
            ready.Set();
            // The message loop processes Invoke calls until the process ends; IsBackground keeps
            // the thread from holding the process open.
            Application.Run();
        }) { IsBackground = true };
        // WinForms controls and WebView2 need a single-threaded apartment.
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Blocks until the handle exists, so the first Invoke cannot run before the control is
        // ready.
        ready.Wait();
        return invoker;
    }

    /// <summary>
    /// Invoke blocks the caller until func has returned on the UI thread, then casts its boxed
    /// result.
    /// </summary>
    public static T Run<T>(Func<T> func) => (T)Invoker.Invoke(func);

    public static void Run(Action action) => Invoker.Invoke(action);

    /// <summary>
    /// Unlike Run, this queues the action and returns at once.
    /// </summary>
    public static void Post(Action action) => Invoker.BeginInvoke(action);

    public static void Until(Func<bool> condition, int timeoutMs = 90000)
    {
        var watch = Stopwatch.StartNew();
        // The condition runs on the UI thread every 50 ms; the test fails with "timed out" once
        // timeoutMs passes (90 s by default).
        while (!Run(condition))
        {
            Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
            Thread.Sleep(50);
        }
    }

    /// <summary>A field of the form, as its designer declares it.</summary>
    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

    /// <summary>Waits for a modal dialog of type T.</summary>
    public static T Dialog<T>() where T : Form
    {
        T dialog = null;
        // Only modal forms count; the lambda's assignment hands the found form out of the
        // condition.
        Until(() => (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Modal)) != null);
        return dialog;
    }

    /// <summary>
    /// The plug-in as the host loads and shows it; with setup, on a new session of the account.
    /// </summary>
    public static AppPlugin Open(string id, Menu menu, Action<AppSession> setup = null)
    {
        return Run(() =>
        {
            var account = new Account { Code = "test", Id = id };
            // When setup is given, the saved file sessions/test-{id}.json under the base directory
            // is deleted before the plug-in is built; without setup, it is left in place.
            if (setup != null)
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sessions", $"test-{id}.json"));
            var plugin = new AppPlugin(account, menu);
            // The setup runs on the new plug-in's session before its form is shown.
            setup?.Invoke(plugin.FrmPlugin.Session);
            plugin.PluginForm().Show();
            return plugin;
        });
    }

    /// <summary>The session as it is saved.</summary>
    public static AppSession Saved(AppPlugin plugin) =>
        Newtonsoft.Json.JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(Field<string>(plugin.FrmPlugin, "SessionFile")));
}
