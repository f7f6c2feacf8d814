using System.Diagnostics;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public static class ElementExtensions
    {
        /// <summary>
        /// The first element that matches, or null. With safe, a failing query (a bad or empty
        /// selector, no page) gives null instead of throwing.
        /// </summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext context, string selector, bool safe)
        {
            try
            {
                return await context.QuerySelectorAsync(selector);
            }
            catch when (safe)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks for the element until it is found or timeoutMs has passed.
        /// </summary>
        public static async Task<HtmlElement> WaitElementSafe(this WebView2DevToolsContext context, string selector, bool safe, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            HtmlElement element;
            while ((element = await context.FindElementSafe(selector, safe)) == null && watch.ElapsedMilliseconds < timeoutMs)
                await Task.Delay(100);
            return element;
        }
    }
}
