// Stand-in for the Edge WebView2 browser control and its DevTools DOM: a renderer is not rebuilt
// here. It loads no page, so an XPath finds no element; it keeps the address it was sent to, and
// it answers a navigation that matches a registered filter through WebResourceRequested.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>The browser area: shows the address of the page it was sent to.</summary>
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        public Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2();
                CoreWebView2.NavigationCompleted += (s, e) => Invalidate();
            }
            return Task.CompletedTask;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, CoreWebView2?.Source ?? "", Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2WebResourceResponse { }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
        {
            return new CoreWebView2WebResourceResponse();
        }
    }

    public class CoreWebView2
    {
        private readonly List<Regex> filters = new List<Regex>();

        public string Source { get; private set; } = "about:blank";

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        /// <summary>Registers a uri pattern in which * stands for any run of characters.</summary>
        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase));
        }

        /// <summary>A uri that a filter matches is offered to WebResourceRequested; a response set
        /// there answers it and the page is not loaded.</summary>
        public void Navigate(string uri)
        {
            if (filters.Any(f => f.IsMatch(uri)))
            {
                var request = new CoreWebView2WebResourceRequestedEventArgs();
                WebResourceRequested?.Invoke(this, request);
                if (request.Response != null)
                {
                    NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = false });
                    return;
                }
            }
            Source = uri;
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = true });
        }
    }
}

namespace WebView2.DevTools.Dom
{
    public static class DevToolsContextExtensions
    {
        public static Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 coreWebView)
        {
            return Task.FromResult(new WebView2DevToolsContext());
        }
    }

    /// <summary>The page's DOM: with no page loaded, no query finds an element.</summary>
    public class WebView2DevToolsContext
    {
        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            return Task.FromResult(new HtmlElement[0]);
        }

        public Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            return Task.FromResult(new HtmlElement[0]);
        }
    }

    /// <summary>An element of the page; none is ever found, so none is made.</summary>
    public class HtmlElement
    {
        internal HtmlElement() { }

        public Task<HtmlElement[]> XPathAsync(string expression)
        {
            return Task.FromResult(new HtmlElement[0]);
        }

        public Task EvaluateFunctionAsync(string script, params object[] args)
        {
            return Task.CompletedTask;
        }

        public Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            return Task.FromResult(default(T));
        }

        public Task ClickAsync()
        {
            return Task.CompletedTask;
        }
    }
}
