using Melnotro.Infrastructure.Wpf.Dialogs;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Interface for handling dialogs represented as a UI service.
  /// </summary>
  public interface IDialogWindow : IWindow
  {
    /// <summary>
    /// Event for overloading CanExecute method of button command.
    /// </summary>
    event System.EventHandler<CanExecuteButtonCommandEventArgs> CanExecuteButtonCommand;

    /// <summary>
    /// Event raised when button command is excuted. Subscribed code enables to ovveride DialogResult.
    /// </summary>
    event System.EventHandler<ExecutedButtonCommandEventArgs> ExecutedButtonCommand;

    /// <summary>
    /// Dialog result.
    /// </summary>
    DialogResult DialogResult { get; }

    /// <summary>
    /// Custom Dialog result.
    /// </summary>
    object DialogResultParameter { get; }
  }
}
