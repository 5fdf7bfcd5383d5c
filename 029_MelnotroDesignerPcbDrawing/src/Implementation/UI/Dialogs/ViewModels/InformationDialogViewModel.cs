using Melnotro.Controls.Wpf;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    /// <summary>
    /// Shows a message with an icon; apply only closes the dialog and leaves Result unset.
    /// </summary>
    public class InformationDialogViewModel : BaseDialogViewModel<bool>
    {
        public string Text { get; }

        public override Size DefaultWindowSize => new Size() { Width = 500, Height = 450 };

        public System.Drawing.Icon Icon { get; }

        /// <summary>
        /// Finds the SystemIcons static property whose name equals the enum member name. A
        /// MessageBoxIcon name with no matching property makes GetProperty return null and this
        /// method return null (no icon).
        /// </summary>
        private System.Drawing.Icon GetIcon(MessageBoxIcon icon)
        {
            return (System.Drawing.Icon)typeof(System.Drawing.SystemIcons).GetProperty(icon.ToString(), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)?.GetValue(null, null);
        }

        public InformationDialogViewModel(string text, MessageBoxIcon icon)
        {
            this.Icon = this.GetIcon(icon);
            this.Text = text;
            this.ApplyCommand = new SimpleCommand(this.ApplyCommandExecute);
        }

        public override void Dispose()
        {
        }

        public override void Initialize()
        {
        }

        public ICommand ApplyCommand { get; }

        private void ApplyCommandExecute()
        {
            this.ApplyAction?.Invoke();
        }
    }
}
