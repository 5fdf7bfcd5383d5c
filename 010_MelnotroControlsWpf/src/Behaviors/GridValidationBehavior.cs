/*
 * Routes a grid column's Validate event to a bindable ValidateCommand. The cell value is wrapped
 * in GridCellValidationParameters with IsValid preset to true, the command runs on it, and its
 * IsValid and ErrorContent are copied back onto the event.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Behaviors;

public class GridValidationBehavior : Behavior<GridColumn>
{
    public ICommand ValidateCommand
    {
        get => (ICommand)GetValue(ValidateCommandProperty);
        set => SetValue(ValidateCommandProperty, value);
    }

    public static readonly DependencyProperty ValidateCommandProperty = DependencyProperty.Register(
      "ValidateCommand", typeof(ICommand), typeof(GridValidationBehavior));

    protected override void OnAttached()
    {
        base.AssociatedObject.Validate += AssociatedObject_Validate;
    }

    private void AssociatedObject_Validate(object sender, GridCellValidationEventArgs e)
    {
        // Without a command the event is left untouched and unhandled.
        if (ValidateCommand != null)
        {
            GridCellValidationParameters args = new GridCellValidationParameters { Value = e.Value, IsValid = true };
            ValidateCommand.Execute(args);
            // A command that does not set IsValid leaves the cell valid.
            e.IsValid = args.IsValid;
            e.ErrorContent = args.ErrorContent;
            e.Handled = true; // avoid recursion of validation when command changes value in view model 
        }

    }
}
