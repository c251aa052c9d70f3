/*
 * Loads FallBackURL in place of a web page that fails to load, and can also be set to always load
 * it. CreateSink connects a helper object to the ActiveX control's DWebBrowserEvents2 connection
 * point. The helper turns each NavigateError callback into event args, passes them to
 * OnNavigateError, and copies Cancel back to the browser. DetachSink drops that connection before
 * the base detaches.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FragmentationAnalyzer
{
    /// <summary>
    /// A WebBrowser that shows a local fallback page when its web page fails to load. The
    /// browser's NavigateError event is taken from a DWebBrowserEvents2 sink.
    /// </summary>
    public class WebBrowser2 : WebBrowser
    {
        /// <summary>
        /// Holds the connection made in CreateSink; null means nothing is connected, so DetachSink
        /// can run again without disconnecting twice.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public string InitialURL { get; set; }
        public string FallBackURL { get; set; }
        /// <summary>
        /// When true, FallBackURL is shown in place of the web address.
        /// </summary>
        public bool ForceLocalNavigation { get; set; }

        public event WebBrowserNavigateErrorEventHandler NavigateError;

        /// <summary>
        /// Declared with new, so a call through a WebBrowser reference reaches the base Navigate
        /// and ignores ForceLocalNavigation.
        /// </summary>
        public new void Navigate(string urlString)
        {
            base.Navigate(ForceLocalNavigation ? FallBackURL : urlString);
        }

        protected override void CreateSink()
        {
            base.CreateSink();
            cookie = new AxHost.ConnectionPointCookie(ActiveXInstance, new WebBrowser2EventHelper(this), typeof(DWebBrowserEvents2));
        }

        protected override void DetachSink()
        {
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        /// <summary>
        /// Cancels the browser's own error page and shows FallBackURL instead.
        /// </summary>
        protected virtual void OnNavigateError(WebBrowserNavigateErrorEventArgs e)
        {
            // Handlers run after this, so one can set Cancel back to false; the helper returns
            // whatever value is left.
            e.Cancel = true;
            base.Navigate(FallBackURL);
            if (NavigateError != null)
                NavigateError(this, e);
        }

        private class WebBrowser2EventHelper : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly WebBrowser2 parent;

            public WebBrowser2EventHelper(WebBrowser2 parent)
            {
                this.parent = parent;
            }

            public void NavigateError(object pDisp, ref object url, ref object frame, ref object statusCode, ref bool cancel)
            {
                // The casts expect a string url and frame and an int status code; any other boxed
                // type throws InvalidCastException.
                var e = new WebBrowserNavigateErrorEventArgs((string)url, (string)frame, (int)statusCode, cancel);
                parent.OnNavigateError(e);
                // Writing the ref parameter back is what tells the browser whether to skip its own
                // error page.
                cancel = e.Cancel;
            }
        }
    }

    public class WebBrowserNavigateErrorEventArgs : EventArgs
    {
        public WebBrowserNavigateErrorEventArgs(string url, string frame, int statusCode, bool cancel)
        {
            Url = url;
            Frame = frame;
            StatusCode = statusCode;
            Cancel = cancel;
        }

        public string Url { get; private set; }
        public string Frame { get; private set; }
        public int StatusCode { get; private set; }
        public bool Cancel { get; set; }
    }
}
