// Stand-in for the browser engine behind Mono's System.Windows.Forms.WebBrowser (Internet
// Explorer's on Windows, Gecko under Mono), which Debian does not ship. Mono loads this assembly
// when MONO_BROWSER_ENGINE=webkit is set. It renders nothing: it reads a file: page, parses it
// with HtmlAgilityPack and hands its DOM to WinForms the way Internet Explorer does. What
// WinForms calls on its own does nothing; every member that no job reaches throws.
using System;
using System.IO;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private readonly Navigation navigation;
        private Document document;

        public WebBrowser()
        {
            navigation = new Navigation(this);
        }

        /// <summary>
        /// Parses the page of a file: URI, or an empty page for about:blank, then raises the load
        /// events with the absolute URI.
        /// </summary>
        internal void Open(string url)
        {
            Uri uri = new Uri(url);
            string html = "<html><head></head><body></body></html>";
            if (uri.IsFile)
            {
                html = File.ReadAllText(uri.LocalPath);
            }
            HtmlAgilityPack.HtmlDocument page = new HtmlAgilityPack.HtmlDocument();
            page.LoadHtml(html);
            document = new Document(page);
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(uri.AbsoluteUri, ""));
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(uri.AbsoluteUri));
            LoadFinished?.Invoke(this, new LoadFinishedEventArgs(uri.AbsoluteUri));
        }

        public bool Load(IntPtr handle, int width, int height)
        {
            return true;
        }
        public void Shutdown() { }
        public void Resize(int width, int height) { }
        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }

        public IDocument Document => document;
        public INavigation Navigation => navigation;

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;

        // Mono's WebBrowser subscribes to these; this engine never raises them.
        public event AlertEventHandler Alert { add { } remove { } }
        public event ContextMenuEventHandler ContextMenuShown { add { } remove { } }
        public event CreateNewWindowEventHandler CreateNewWindow { add { } remove { } }
        public event EventHandler Focus { add { } remove { } }
        public event NodeEventHandler KeyDown { add { } remove { } }
        public event NodeEventHandler KeyPress { add { } remove { } }
        public event NodeEventHandler KeyUp { add { } remove { } }
        public event NodeEventHandler MouseClick { add { } remove { } }
        public event NodeEventHandler MouseDoubleClick { add { } remove { } }
        public event NodeEventHandler MouseDown { add { } remove { } }
        public event NodeEventHandler MouseEnter { add { } remove { } }
        public event NodeEventHandler MouseLeave { add { } remove { } }
        public event NodeEventHandler MouseMove { add { } remove { } }
        public event NodeEventHandler MouseUp { add { } remove { } }
        public event NavigationRequestedEventHandler NavigationRequested { add { } remove { } }
        public event ProgressChangedEventHandler ProgressChanged { add { } remove { } }
        public event SecurityChangedEventHandler SecurityChanged { add { } remove { } }
        public event StatusChangedEventHandler StatusChanged { add { } remove { } }

        public void ExecuteScript(string script) => throw new NotSupportedException();
        public void Render(byte[] data) => throw new NotSupportedException();
        public void Render(string html) => throw new NotSupportedException();
        public void Render(string html, string uri, string contentType) => throw new NotSupportedException();
        public bool Initialized => throw new NotSupportedException();
        public bool Offline { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
    }
}
