/*
 * Dialog view model that collects an X and Y offset. Apply copies the two offsets into a
 * MoveXYDialogResult, stores it as Result, and then invokes ApplyAction. There is no validation,
 * so zero or negative offsets pass through unchanged.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public struct MoveXYDialogResult
    {
        public double X { get; set; }

        public double Y { get; set; }
    }

    public class MoveXYDialogViewModel : BaseDialogViewModel<MoveXYDialogResult>
    {
        public double XOffset { get; set; }

        public double YOffset { get; set; }

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        public override Size DefaultWindowSize => new Size() { Width = 300, Height = 150 };

        public MoveXYDialogViewModel(IMeasurementUnitConversionsProvider unitConversionsProvider)
        {
            this.ApplyCommand = new SimpleCommand(ApplyCommandExecute);

            this.UnitConversionsProvider = unitConversionsProvider;
        }

        public override void Dispose()
        {
            // Clears the provider reference. After Dispose the property reads null.
            this.UnitConversionsProvider = null;
        }

        public override void Initialize()
        {
        }

        public ICommand ApplyCommand { get; }

        private void ApplyCommandExecute()
        {
            this.Result = new MoveXYDialogResult() { X = this.XOffset, Y = this.YOffset };
            this.ApplyAction?.Invoke();
        }
    }
}
