#region using

using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Dialogs.Implementation;

#endregion

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Interface for handling standard dialogs represented as a UI service.
  /// </summary>
  public interface IStandardDialogWindow : IDialogWindow
  {
    /// <summary>
    /// Buttons which should be shown in dialog.
    /// </summary>
    DialogButton[] Buttons { get; set; }

    /// <summary>
    /// Dialog button which should be used as default action.
    /// </summary>
    DialogButton? DefaultButton { get; set; }

    /// <summary>
    /// Information about last custom dialog button clicked.
    /// </summary>
    DialogButtonItem CustomButton { get; set; }

    /// <summary>
    /// Content which should be shown in the bottom part of the dialog.
    /// </summary>
    object FooterContent { get; set; }
  }
}
