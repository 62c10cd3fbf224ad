// Stand-in for the SunnyUI control library (Sunny.UI), which no registry here serves:
// each type is the plain WinForms control it stands for. UILabel keeps its text itself, as a drawn label
// does, since Mono's X11 window titles cannot hold the lone surrogates of the hidden strings.
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(40, 8), Anchor = AnchorStyles.Right };
        protected Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(120, 8), Anchor = AnchorStyles.Right };

        public UIEditForm()
        {
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            buttons.Controls.AddRange(new Control[] { btnOK, btnCancel });
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label
    {
        private string text = "";

        public override string Text { get => text; set { text = value ?? ""; OnTextChanged(EventArgs.Empty); } }
    }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }
}
