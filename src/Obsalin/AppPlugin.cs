/*
 * Wraps one account as a plugin. The constructor builds a working form and a template form that
 * holds it, and Start, Stop and ResetCount forward to the working form.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Sunny.UI;
using Newtonsoft.Json.Linq;
using Obsalin.Shared;
using AngleSharp.Text;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmUsedcarsCoMw FrmPlugin;

        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            FrmPlugin = new FrmUsedcarsCoMw(account, frmMenu);
            // FrmPlugin must exist first because FrmTemplate takes it as an argument.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // Places a string from SERT between the account code and id.
            return Account.Code + global::Module1.SERT("췡", 2034683340) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        /// <summary>
        /// Nothing is awaited, so FrmPlugin.Start runs synchronously.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
