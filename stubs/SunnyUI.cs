// Stand-in for the SunnyUI library, which NuGet does not serve here: only the members that src/ calls,
// each control a plain subclass of the WinForms control of the same role.
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>
    /// A dialog with OK and Cancel at its foot; OK closes it with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    /// <summary>
    /// The one shared TConfig, made on first use.
    /// </summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current => current ?? (current = new TConfig());
    }
}
