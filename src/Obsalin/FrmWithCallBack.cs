using System;
using System.Threading.Tasks;
using Obsalin.Shared;
using Sunny.UI;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    /// <summary>
    /// The base of a plug-in form: its account, the host's menu, its browser with the DevTools
    /// context made once the browser is ready, and the callback that Browser.GetDetail runs.
    /// </summary>
    public class FrmWithCallBack : UIForm
    {
        public Account Account;

        public object FrmMenu;

        public Browser Browser;

        public WebView2DevToolsContext Driver;

        public Func<Task> CallBack;
    }
}
