// Stand-in for WebView2.DevTools.Dom, which drives a real WebView2: CSS selectors run on the
// WebView2 stand-in's current document, and functions are evaluated with Jint on its elements.
using System;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using Jint;
using Jint.Runtime.Interop;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class CoreWebView2Extensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView)
        {
            return Task.FromResult(new WebView2DevToolsContext(coreWebView));
        }
    }

    public class WebView2DevToolsContext
    {
        private readonly CoreWebView2 coreWebView;

        internal WebView2DevToolsContext(CoreWebView2 coreWebView)
        {
            this.coreWebView = coreWebView;
        }

        /// <summary>The first element that matches, or null; a bad selector throws.</summary>
        public Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            IElement element = coreWebView.Document.QuerySelector(selector);
            return Task.FromResult(element == null ? null : new HtmlElement(element));
        }
    }

    public class HtmlElement
    {
        private readonly IElement element;

        internal HtmlElement(IElement element)
        {
            this.element = element;
        }

        /// <summary>Dispatches a click event on the element.</summary>
        public Task ClickAsync()
        {
            (element as IHtmlElement)?.DoClick();
            return Task.CompletedTask;
        }

        public Task<string> GetInnerTextAsync()
        {
            return Task.FromResult(element.TextContent);
        }

        /// <summary>
        /// Calls the JavaScript function with this element as this; elements among the arguments are
        /// passed as their DOM elements, whose members match case-insensitively.
        /// </summary>
        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            var engine = new Engine(options => options.Interop.TypeResolver = new TypeResolver { MemberNameComparer = StringComparer.OrdinalIgnoreCase });
            var result = engine.Invoke(engine.Evaluate("(" + script + ")"), element, args.Select(arg => arg is HtmlElement html ? html.element : arg).ToArray());
            return Task.FromResult((T)Convert.ChangeType(result.ToObject(), typeof(T)));
        }
    }
}
