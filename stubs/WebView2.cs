// Stand-in for Microsoft Edge WebView2 (Microsoft.Web.WebView2.WinForms and .Core): the real one
// needs the Edge runtime, which these machines lack. It loads each page (http(s) or file:) into an
// AngleSharp document, runs no scripts and draws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp;
using AngleSharp.Dom;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public Core.CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
                CoreWebView2 = new Core.CoreWebView2();
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2
    {
        private readonly List<string> filters = new List<string>();

        /// <summary>The page last loaded.</summary>
        internal IDocument Document { get; private set; }

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        /// <summary>uri may hold * wildcards.</summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext context)
        {
            filters.Add("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$");
        }

        /// <summary>
        /// Loads uri and raises NavigationCompleted. A request that a WebResourceRequested handler
        /// answers, or that fails, leaves an empty page.
        /// </summary>
        public async void Navigate(string uri)
        {
            string html = "";
            bool success = false;
            try
            {
                var args = new CoreWebView2WebResourceRequestedEventArgs { Request = new CoreWebView2WebResourceRequest { Uri = uri } };
                if (filters.Any(filter => Regex.IsMatch(uri, filter)))
                    WebResourceRequested?.Invoke(this, args);
                if (args.Response == null)
                {
                    using (var client = new WebClient { Encoding = Encoding.UTF8 })
                        html = await client.DownloadStringTaskAsync(uri);
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            Document = await BrowsingContext.New().OpenAsync(request => request.Content(html));
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success });
        }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
        {
            return new CoreWebView2WebResourceResponse();
        }
    }

    public class CoreWebView2WebResourceResponse { }

    public class CoreWebView2WebResourceRequest
    {
        public string Uri { get; internal set; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; internal set; }

        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }
}
