/*
 * Runs page queries through the DevTools context so that errors become empty results.
 * FindElementsSafe does each query, FindElementSafe takes its first match, and WaitElementSafe
 * polls FindElementSafe until it finds an element or the time runs out.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>Page queries that never throw: an empty code or a failing query finds nothing.</summary>
    public static class WebView2Helper
    {
        public static async Task<HtmlElement> FindElementSafe(WebView2DevToolsContext context, string code, bool isXPath)
        {
            return (await FindElementsSafe(context, code, isXPath)).FirstOrDefault();
        }

        public static async Task<HtmlElement[]> FindElementsSafe(WebView2DevToolsContext context, string code, bool isXPath)
        {
            if (string.IsNullOrEmpty(code)) return new HtmlElement[0];
            try
            {
                // isXPath chooses an XPath expression over a CSS selector.
                return isXPath ? await context.XPathAsync(code) : await context.QuerySelectorAllAsync(code);
            }
            catch (Exception ex)
            {
                // The error is logged under the type "WebView2Helper", and an empty array takes
                // its place.
                App.Debug(ex.Message, "WebView2Helper");
                return new HtmlElement[0];
            }
        }

        /// <summary>Looks again until the element is there or timeoutMs has passed.</summary>
        public static async Task<HtmlElement> WaitElementSafe(WebView2DevToolsContext context, string code, bool isXPath, int timeoutMs)
        {
            if (string.IsNullOrEmpty(code)) return null;
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                var element = await FindElementSafe(context, code, isXPath);
                // The time is checked only after a look, so even a timeoutMs of 0 gets one look;
                // with 1000 the looks fall at about 0, 250, 500, 750 and 1000 ms.
                if (element != null || DateTime.Now >= until) return element;
                await Task.Delay(250);
            }
        }
    }
}
