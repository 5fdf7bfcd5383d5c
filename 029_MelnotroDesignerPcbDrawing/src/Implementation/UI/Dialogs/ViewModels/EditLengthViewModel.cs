/*
 * Dialog view model for editing a single length. The constructor seeds GridSize with the starting
 * value, the view edits it, and Apply copies it into Result and then invokes ApplyAction.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class EditLengthViewModel : BaseDialogViewModel<double>
    {
        private double gridSize;

        public override Size DefaultWindowSize { get; } = new Size(250, 120);

        public EditLengthViewModel(double value, IMeasurementUnitConversionsProvider unitConversionsProvider)
        {
            this.gridSize = value;
            this.UnitConversionsProvider = unitConversionsProvider;
            this.ApplyCommand = new RelayCommand<object>(ApplyCommandExecute, CanApplyCommandExecute);
        }

        public double GridSize
        {
            get
            {
                return this.gridSize;
            }
            set
            {
                this.gridSize = value;
            }
        }

        public IMeasurementUnitConversionsProvider UnitConversionsProvider { get; private set; }

        private bool CanApplyCommandExecute(object obj)
        {
            // Zero or negative lengths disable Apply, so this command never puts such a value into
            // Result.
            return this.GridSize > 0;
        }

        private void ApplyCommandExecute(object obj)
        {
            this.Result = this.GridSize;
            this.ApplyAction?.Invoke();
        }

        public override void Dispose()
        {
            // Clears the provider reference, so after Dispose the property reads null.
            this.UnitConversionsProvider = null;
        }

        public override void Initialize()
        {
        }

        public ICommand ApplyCommand { get; }
    }
}
