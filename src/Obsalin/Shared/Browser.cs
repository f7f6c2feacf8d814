using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Obsalin.Shared
{
    public class Browser : UserControl
    {
        public readonly Microsoft.Web.WebView2.WinForms.WebView2 WebView = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        public Browser()
        {
            Controls.Add(WebView);
        }

        /// <summary>
        /// True when the page loaded; false when it failed or took longer than timeoutMs.
        /// </summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int timeoutMs)
        {
            var loaded = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => loaded.TrySetResult(e.IsSuccess);
            try
            {
                CoreWebView2 core = WebView.CoreWebView2;
                core.NavigationCompleted += completed;
                try
                {
                    core.Navigate(url);
                    return await Task.WhenAny(loaded.Task, Task.Delay(timeoutMs)) == loaded.Task && loaded.Task.Result;
                }
                finally
                {
                    core.NavigationCompleted -= completed;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Requests whose URL contains a non-empty filter get an empty blocked response.
        /// </summary>
        public void InitFilterUrl(string[] filters, CoreWebView2WebResourceContext context)
        {
            CoreWebView2 core = WebView.CoreWebView2;
            core.AddWebResourceRequestedFilter("*", context);
            core.WebResourceRequested += (s, e) =>
            {
                if (filters.Any(filter => filter != "" && e.Request.Uri.Contains(filter)))
                    e.Response = core.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
            };
        }

        /// <summary>
        /// Opens url, then runs the callback of the form; true once it has run.
        /// </summary>
        public async Task<bool> GetDetail(string url)
        {
            await NavigateAndWaitAsync(url, 30000);
            await ((FrmWithCallBack)FindForm()).CallBack();
            return true;
        }
    }
}
