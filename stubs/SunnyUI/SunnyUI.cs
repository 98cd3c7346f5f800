// Stand-in for the Sunny.UI WinForms control library, which no registry serves: thin classes over
// plain WinForms with only the members that Obsalin calls.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>One shared instance of a settings class, made on first use.</summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        public static TConfig Current { get; } = new TConfig();
    }

    public class UIForm : Form
    {
        public void ShowSuccessDialog(string msg, bool showMask = false)
        {
            MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>A dialog with OK and Cancel at its foot; OK closes it with DialogResult.OK.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Text = "OK", Name = "btnOK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Text = "Cancel", Name = "btnCancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.Add(btnCancel);
            foot.Controls.Add(btnOK);
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    /// <summary>Named by an alias in the main window; nothing calls a member of it.</summary>
    public static class UIMessageBox { }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox
    {
        public UIComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
