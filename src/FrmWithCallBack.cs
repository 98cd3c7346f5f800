using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>The base of a tool window: its session, its page driver and the work it runs.</summary>
    public abstract class FrmWithCallBack : UIForm
    {
        public AppSession Session { get; set; }
        public WebView2DevToolsContext Driver { get; set; }
        public int ToolId { get; set; }
        public string ToolCode { get; set; }
        public string ToolName { get; set; }
        public bool IsDevelopment { get; set; } = false;

        /// <summary>The suite's menu window; null when the tool runs alone.</summary>
        public object FrmMenu { get; set; }
        public Account Account { get; set; }

        /// <summary>Gathers the details of the session's targets.</summary>
        public abstract void CallBack();
    }
}
