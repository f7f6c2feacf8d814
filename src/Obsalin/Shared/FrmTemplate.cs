using System.Windows.Forms;

namespace Obsalin.Shared
{
    /// <summary>
    /// The window the host shows, with the plug-in form inside it.
    /// </summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Text = plugin.Text;
            Size = plugin.Size;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
