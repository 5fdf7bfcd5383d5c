using System;

namespace Melnotro.Infrastructure.Wpf.Dialogs
{
  /// <summary>
  /// Lets a handler of IDialogWindow.CanExecuteButtonCommand decide whether a dialog button may be
  /// pressed.
  /// </summary>
  public class CanExecuteButtonCommandEventArgs : EventArgs
  {
    public CanExecuteButtonCommandEventArgs(DialogButton button, bool canExecute = true)
    {
      Button = button;
      CanExecute = canExecute;
    }

    public DialogButton Button { get; }

    public bool CanExecute { get; set; }
  }
}
