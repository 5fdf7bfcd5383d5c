/*
 * Dialog view model for a single rotation angle. Apply wraps Angle in a RotateDialogResult, stores
 * it as Result, and then invokes ApplyAction. The angle is passed through as entered, with no
 * range check or normalisation, so 450 stays 450 and -90 stays -90.
 */
using Melnotro.Controls.Wpf;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public struct RotateDialogResult
    {
        public double Angle { get; set; }
    }

    public class RotateDialogViewModel : BaseDialogViewModel<RotateDialogResult>
    {
        public double Angle { get; set; }

        public override Size DefaultWindowSize => new Size() { Width = 300, Height = 120 };

        public RotateDialogViewModel()
        {
            this.ApplyCommand = new SimpleCommand(ApplyCommandExecute);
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
            this.Result = new RotateDialogResult() { Angle = this.Angle };
            this.ApplyAction?.Invoke();
        }
    }
}
