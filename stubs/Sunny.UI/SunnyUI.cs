/*
 * Stand-in for the Sunny.UI control set, which no package registry here serves. It holds only
 * what this library calls, each control being the plain Windows Forms control it stands for.
 */
namespace Sunny.UI {
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>Dialog base: a form with an OK button that closes it with DialogResult.OK.</summary>
    public class UIEditForm : Form {
        /// <summary>btnOK; the derived form handles its click.</summary>
        protected Button btnOK;
        /// <summary>UIEditForm</summary>
        public UIEditForm() {
            btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
            btnOK.Location = new Point(ClientSize.Width - btnOK.Width - 10, ClientSize.Height - btnOK.Height - 10);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(btnOK);
        }
    }
    /// <summary>UITabControl</summary>
    public class UITabControl : TabControl {}
    /// <summary>UITextBox</summary>
    public class UITextBox : TextBox {}
    /// <summary>UILabel</summary>
    public class UILabel : Label {}
    /// <summary>UISymbolButton</summary>
    public class UISymbolButton : Button {}
    /// <summary>UICheckBox</summary>
    public class UICheckBox : CheckBox {}
    /// <summary>UIComboBox</summary>
    public class UIComboBox : ComboBox {}
    /// <summary>BaseConfig: Current is the one shared instance of T.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new() {
        /// <summary>Current</summary>
        public static T Current { get; } = new T();
    }
}
