/*
 * Runs each test body on one background STA thread with a Running object: a forum server process
 * plus a shown Form1, whose start-up dialogs a 100 ms timer records and closes. Ui.Run queues the
 * body and blocks until it finishes. Running's constructor waits for the forum and for a filled
 * topic list, and Dispose closes all open forms and ends the process. Reflection helpers reach
 * Form1's private members, and WaitFor pumps messages so that browser loads and timer ticks still
 * happen during a wait.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Last_Posts.Tests
{
    // Runs test bodies one at a time on one UI thread, as Windows Forms under Mono wants.
    static class Ui
    {
        /// <summary>
        /// A single thread takes from this queue, so tests running in parallel still run one after
        /// another and never hold the forum's port at the same time.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        public static readonly string Settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings");

        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Settings);
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action<Running> test, string updateUrl = Running.Site + "projects/lastposts/")
        {
            // Written on the UI thread and read here only after WaitOne returns, so the event
            // orders the two.
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                // Running is disposed even after a failure, which ends the forum process before
                // the next queued test starts one.
                try { using (Running app = new Running(updateUrl)) test(app); }
                catch (Exception e) { failure = e; }
                done.Set();
            });
            done.WaitOne();
            // Wrapping keeps the UI thread's stack trace in the inner exception.
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public static void WaitFor(Func<bool> condition)
        {
            // Must run on the UI thread: DoEvents pumps that thread's messages so the events a
            // condition waits for can arrive. It throws after 15 seconds.
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > 15000)
                    throw new TimeoutException("waited in vain");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }

    // The forum stand-in on port 80 and Form1 made and shown as Program does, its login window
    // closed by the user once the board has signed in, any message box answered with its close box.
    sealed class Running : IDisposable
    {
        public const string Site = "http://localhost/";
        public Form1 Form;
        public List<string> Dialogs = new List<string>();
        public Action<Form> OnDialog;
        Process forum;
        /// <summary>
        /// Ticks on the UI thread, also within a modal dialog's message loop, so it can close
        /// dialogs that block Form1's code.
        /// </summary>
        System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 100 };

        public Running(string updateUrl)
        {
            forum = Process.Start(new ProcessStartInfo("mono", "forum-stand-in.exe")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the process prints a line, then polls until Get stops returning null.
            forum.StandardOutput.ReadLine();
            Ui.WaitFor(() => Get("index.php") != null);
            // These values carry over to the next settings instance, so Form1 starts from them
            // with no last post or refresh count left by an earlier test.
            Class_Settings settings = new Class_Settings();
            settings.site = Site;
            settings.loginUrl = "ucp.php?mode=login";
            settings.updateUrl = updateUrl;
            settings.lastPost = "";
            settings.refreshes = 0;
            // ToList takes a snapshot because closing a form changes Application.OpenForms during
            // the loop.
            user.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) Answer(f); };
            user.Start();
            try
            {
                Form = new Form1();
                Form.Show();
                Call("Form1_Activated", null, EventArgs.Empty);
                Ui.WaitFor(() => List.Items.Count > 0);
            }
            catch { Dispose(); throw; } // a start that fails leaves no forum on the port
        }

        void Answer(Form dialog)
        {
            if (dialog == Form || dialog is Toast || (dialog is BrowseWindow && !(dialog is LoginWindow)))
                return;
            // LoginWindow, itself a BrowseWindow, stays open until the index page shows a Logout
            // link, that is until the board has signed in; later ticks try again.
            if (dialog is LoginWindow && !Get("index.php").Contains("title=\"Logout"))
                return;
            Dialogs.Add(dialog.Text);
            if (OnDialog != null)
                OnDialog(dialog);
            dialog.Close();
        }

        public ListView List { get { return Field<ListView>("listView1"); } }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            return Invoke(Form, method, args);
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            // Takes the first method with this name and parameter count, public or not, so
            // Call("Form1_Activated", null, EventArgs.Empty) finds the two-parameter handler.
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(target, args);
        }

        // A click, as the control raises it.
        public static void Click(Control control)
        {
            Invoke(control, "OnClick", EventArgs.Empty);
        }

        public static void ClickLink(LinkLabel link)
        {
            Invoke(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        // What the user does, then the page that the hidden browser loads for it.
        public void Loading(Action action)
        {
            int loads = 0;
            WebBrowser browser = Field<WebBrowser>("webBrowser1");
            WebBrowserDocumentCompletedEventHandler counted = delegate { loads++; };
            // Subscribed before the action runs so that a load completing during the action is
            // still counted.
            browser.DocumentCompleted += counted;
            action();
            Ui.WaitFor(() => loads > 0);
            browser.DocumentCompleted -= counted;
        }

        // One refresh of the list: the timer's tick, then the page it loads.
        public void Refresh()
        {
            Loading(() => Call("setListTimer_Tick", null, EventArgs.Empty));
        }

        public T Opened<T>() where T : Form
        {
            T window = null;
            // LastOrDefault takes the latest matching entry in OpenForms, so a newer window wins
            // over an older one of the same type.
            Ui.WaitFor(() => (window = Application.OpenForms.OfType<T>().LastOrDefault()) != null);
            return window;
        }

        // The address a browse window shows once its page has loaded.
        public static string Loaded(BrowseWindow window)
        {
            WebBrowser browser = (WebBrowser)window.Controls[0];
            Ui.WaitFor(() => browser.Document != null);
            return browser.Url.ToString();
        }

        public static string Get(string page)
        {
            // Any WebException, as when the forum isn't listening yet, yields null.
            try { return new WebClient().DownloadString(Site + page); }
            catch (WebException) { return null; }
        }

        public static void Post(string page, string form)
        {
            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
            client.UploadString(Site + page, form);
        }

        public void Dispose()
        {
            // Killing the process and waiting for it to exit frees the port for the next test.
            user.Dispose();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            forum.Kill();
            forum.WaitForExit();
        }
    }
}
