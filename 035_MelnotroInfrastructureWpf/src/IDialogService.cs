using System;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Dialogs;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Service for working with dialogs.
  /// </summary>
  public interface IDialogService
  {
    /// <summary>
    /// Shows modal dialog with given message and title.
    /// </summary>
    /// <param name="message">Message text.</param>
    /// <param name="title">Optional title text.</param>
    void ShowMessage(string message, string title = null);

    /// <summary>
    /// Shows modal confirmation dialog with given message and title.
    /// </summary>
    /// <param name="message">Message text.</param>
    /// <param name="buttons">Custom buttons which should be used for confirmation dialog.</param>
    /// <param name="defaultButton">Default action button.</param>
    /// <param name="title">Optional title text.</param>
    DialogResult ShowConfirmation(string message, DialogButton[] buttons, DialogButton? defaultButton, string title = null);

    /// <summary>
    /// Shows modal error dialog with given error message and title.
    /// </summary>
    /// <param name="errorMessage">Error message.</param>
    void ShowError(string errorMessage, string title = null);
    
    /// <summary>
    /// Shows modal error dialog containing information about given exception.
    /// </summary>
    /// <param name="error">Exception which should be represented in the error dialog.</param>
    void ShowError(Exception error, string title = null);

    /// <summary>
    /// Shows a modal dialog with the given content and standard buttons and returns which button
    /// closed it. The optional callbacks run against the dialog window.
    /// </summary>
    DialogResult ShowDialog(string title, object content, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null);

    /// <summary>
    /// Same as the dialog above, with extra content shown in the bottom part of the dialog.
    /// </summary>
    DialogResult ShowDialog(string title, object content, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null);
    
    /// <summary>
    /// Shows the given content without standard buttons, so the content itself decides how the
    /// dialog closes.
    /// </summary>
    DialogResult ShowCustomDialog(string title, object content, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// Like the content dialog above, but the content of type TContent is created for the caller,
    /// optionally through the given container.
    /// </summary>
    DialogResult ShowDialog<TContent>(string title, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// TContent variant of the dialog with footer content.
    /// </summary>
    DialogResult ShowDialog<TContent>(string title, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// TContent variant of the custom dialog without standard buttons.
    /// </summary>
    DialogResult ShowCustomDialog<TContent>(string title, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// Shows progress dialog for given action.
    /// </summary>
    /// <param name="title">Title of the dialog.</param>
    /// <param name="action">Action which should report its progress using progress dialog.</param>
    /// <typeparam name="TProgress">Progress view model type.</typeparam>
    void ShowProgress<TProgress>(string title, Func<TProgress, System.Threading.Tasks.Task> action) where TProgress : Wpf.ViewModels.ProgressViewModel, new();

    /// <summary>
    /// Shows progress dialog for given action.
    /// </summary>
    /// <param name="progress">Progress object.</param>
    /// <param name="action">Action which should report its progress using progress dialog.</param>
    /// <typeparam name="TProgress">Progress view model type.</typeparam>
    void ShowProgress<TProgress>(TProgress progress, Func<TProgress, System.Threading.Tasks.Task> action) where TProgress: Wpf.ViewModels.ProgressViewModel;
  }
}
