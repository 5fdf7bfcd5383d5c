using System;

namespace Melnotro.Infrastructure.Wpf.Dialogs
{
  /// <summary>
  /// Raised by IDialogWindow.ExecutedButtonCommand when a dialog button was pressed; a handler may
  /// replace the DialogResult the dialog closes with.
  /// </summary>
  public class ExecutedButtonCommandEventArgs : EventArgs
  {
    public ExecutedButtonCommandEventArgs(DialogButton button, DialogResult dialogResult)
    {
      Button = button;
      DialogResult = dialogResult;
    }

    public DialogButton Button { get; }

    public DialogResult DialogResult { get; set; }
  }
}
