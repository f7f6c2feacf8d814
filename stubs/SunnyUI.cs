// Stand-in for SunnyUI (Sunny.UI), which is not served here: each control is the plain WinForms
// control, and BaseConfig keeps one instance of its settings class.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        /// <summary>
        /// Shows the message in a modal dialog that the user closes. No mask is drawn.
        /// </summary>
        public void ShowSuccessDialog(string msg, bool showMask)
        {
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            using (var dialog = new Form { Text = Text, StartPosition = FormStartPosition.CenterScreen, AcceptButton = ok })
            {
                dialog.Controls.Add(new Label { Text = msg, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                dialog.Controls.Add(ok);
                dialog.ShowDialog();
            }
        }
    }

    public class UIEditForm : UIForm { }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
