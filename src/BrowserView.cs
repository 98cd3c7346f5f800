using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Obsalin
{
    /// <summary>The embedded browser, with a navigation that can be awaited and blocked URLs.</summary>
    public class BrowserView : UserControl
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill, BackColor = System.Drawing.Color.White };

        public BrowserView()
        {
            Controls.Add(WebView);
        }

        /// <summary>Navigates and waits for the page or the timeout; true when the page loaded.</summary>
        public async Task<bool> NavigateAndWaitAsync(string url, int loadTimeout)
        {
            var loaded = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> completed = (s, e) => loaded.TrySetResult(e.IsSuccess);
            WebView.CoreWebView2.NavigationCompleted += completed;
            try
            {
                WebView.CoreWebView2.Navigate(url);
                return await Task.WhenAny(loaded.Task, Task.Delay(loadTimeout)) == loaded.Task && loaded.Task.Result;
            }
            finally
            {
                WebView.CoreWebView2.NavigationCompleted -= completed;
            }
        }

        /// <summary>A request that matches one of the patterns is answered as blocked.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in urls)
            {
                WebView.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            }
            WebView.CoreWebView2.WebResourceRequested -= Blocked;
            WebView.CoreWebView2.WebResourceRequested += Blocked;
        }

        private void Blocked(object sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            e.Response = WebView.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
