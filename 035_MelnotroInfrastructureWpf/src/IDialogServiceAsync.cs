using System;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Dialogs;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Asynchronous counterpart of IDialogService with the same members and parameters, returning
  /// tasks instead of blocking.
  /// </summary>
  public interface IDialogServiceAsync
  {
    /// <summary>
    /// Shows modal dialog with given message and title.
    /// </summary>
    /// <param name="message">Message text.</param>
    /// <param name="title">Optional title text.</param>
    Task ShowMessageAsync(string message, string title = null);

    /// <summary>
    /// Shows modal confirmation dialog with given message and title.
    /// </summary>
    /// <param name="message">Message text.</param>
    /// <param name="buttons">Custom buttons which should be used for confirmation dialog.</param>
    /// <param name="defaultButton">Default action button.</param>
    /// <param name="title">Optional title text.</param>
    Task<DialogResult> ShowConfirmationAsync(string message, DialogButton[] buttons, DialogButton? defaultButton, string title = null);

    /// <summary>
    /// Shows modal error dialog with given error message and title.
    /// </summary>
    /// <param name="errorMessage">Error message.</param>
    Task ShowErrorAsync(string errorMessage, string title = null);
    
    /// <summary>
    /// Shows modal error dialog containing information about given exception.
    /// </summary>
    /// <param name="error">Exception which should be represented in the error dialog.</param>
    Task ShowErrorAsync(Exception error, string title = null);

    /// <summary>
    /// Completes with the result of the button that closed the dialog; the optional callbacks run
    /// against the dialog window.
    /// </summary>
    Task<DialogResult> ShowDialogAsync(string title, object content, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null);

    /// <summary>
    /// Same as the dialog above, with extra content shown in the bottom part of the dialog.
    /// </summary>
    Task<DialogResult> ShowDialogAsync(string title, object content, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null);

    /// <summary>
    /// Completes when the dialog closes. There are no standard buttons, so the content must close
    /// it.
    /// </summary>
    Task<DialogResult> ShowCustomDialogAsync(string title, object content, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// Like the content dialog above, but the content of type TContent is created for the caller,
    /// optionally through the given container.
    /// </summary>
    Task<DialogResult> ShowDialogAsync<TContent>(string title, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// TContent variant of the dialog with footer content.
    /// </summary>
    Task<DialogResult> ShowDialogAsync<TContent>(string title, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// TContent variant of the custom dialog without standard buttons.
    /// </summary>
    Task<DialogResult> ShowCustomDialogAsync<TContent>(string title, IDIContainer container = null, Action<IWindow> windowSetupAction = null);

    /// <summary>
    /// Shows progress dialog for given action.
    /// </summary>
    /// <param name="title">Title of the dialog.</param>
    /// <param name="action">Action which should report its progress using progress dialog.</param>
    /// <typeparam name="TProgress">Progress view model type.</typeparam>
    Task ShowProgressAsync<TProgress>(string title, Func<TProgress, System.Threading.Tasks.Task> action) where TProgress: Wpf.ViewModels.ProgressViewModel, new();

    /// <summary>
    /// Shows progress dialog for given action.
    /// </summary>
    /// <param name="progress">Progress object.</param>
    /// <param name="action">Action which should report its progress using progress dialog.</param>
    /// <typeparam name="TProgress">Progress view model type.</typeparam>
    Task ShowProgressAsync<TProgress>(TProgress progress, Func<TProgress, System.Threading.Tasks.Task> action) where TProgress : Wpf.ViewModels.ProgressViewModel;
  }
}
