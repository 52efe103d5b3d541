// STAND-IN: not a browser engine. Debian's Mono has no engine for System.Windows.Forms.WebBrowser
// (its Gecko bridge is gone); with MONO_BROWSER_ENGINE=webkit Mono loads this assembly instead.
// It fetches pages over HTTP with one cookie store for the process, keeps the address and text
// of the last page for WebBrowser.Url, Document.Url and DocumentText, and raises the load events.
// It draws nothing and runs no script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events of the interface that nothing here raises

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private static readonly CookieContainer cookies = new CookieContainer();
        private Control owner;
        private IDocument document;
        private int loads;

        public bool Load(IntPtr handle, int width, int height)
        {
            owner = Control.FromHandle(handle);
            return true;
        }

        public void Go(string url)
        {
            // Addresses other than http and https are ignored here and raise no load events, where
            // a browser engine would load them.
            if (!url.StartsWith("http://") && !url.StartsWith("https://"))
                return;
            int load = Interlocked.Increment(ref loads);
            if (LoadStarted != null)
                LoadStarted(this, new LoadStartedEventArgs(url, ""));
            ThreadPool.QueueUserWorkItem(delegate
            {
                string address = url, text = "";
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = cookies;
                    using (WebResponse response = request.GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        address = response.ResponseUri.ToString();
                        text = reader.ReadToEnd();
                    }
                }
                catch (WebException) { }
                if (owner == null || owner.IsDisposed)
                    return;
                try
                {
                    owner.BeginInvoke((MethodInvoker)delegate { Finish(load, address, text); });
                }
                catch (InvalidOperationException) { } // the window closed meanwhile
            });
        }

        private void Finish(int load, string address, string text)
        {
            if (load != loads)
                return; // a later navigation replaced this one
            IElement element = (IElement)new Members(typeof(IElement), "get_OuterHTML", text).GetTransparentProxy();
            document = (IDocument)new Members(typeof(IDocument), "get_Url", address, "get_DocumentElement", element).GetTransparentProxy();
            if (LoadFinished != null)
                LoadFinished(this, new LoadFinishedEventArgs(address));
            if (LoadCommited != null)
                LoadCommited(this, new LoadCommitedEventArgs(address));
        }

        // Answers the members named at its making; any other gives its type's default.
        private class Members : RealProxy
        {
            private Dictionary<string, object> values = new Dictionary<string, object>();

            public Members(Type type, params object[] namesAndValues) : base(type)
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    values[(string)namesAndValues[i]] = namesAndValues[i + 1];
            }

            public override IMessage Invoke(IMessage message)
            {
                IMethodCallMessage call = (IMethodCallMessage)message;
                object result;
                if (!values.TryGetValue(call.MethodName, out result))
                {
                    Type type = ((MethodInfo)call.MethodBase).ReturnType;
                    if (type.IsValueType && type != typeof(void))
                        result = Activator.CreateInstance(type);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }
        public bool Initialized { get { return true; } }
        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }

        public void Go(string url, LoadFlags flags) { Go(url); }
        /// <summary>
        /// No history is kept here. The index overloads of Go, Home, Reload and Stop do nothing,
        /// and Back and Forward always return false, where an engine would move through its
        /// history.
        /// </summary>
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        /// <summary>
        /// Rendering and script calls are ignored, where an engine would draw the page or run the
        /// script.
        /// </summary>
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void ExecuteScript(string script) { }

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick,
            MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }
}
