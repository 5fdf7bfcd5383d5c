#region using

using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using Melnotro.Infrastructure.Wpf.Services;

#endregion

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Service providing access to unmanaged "WPF" UI resources.
  /// </summary>
  public interface IUIService
  {
    /// <summary>
    /// Reference to the window used by main application UI.
    /// </summary>
    IWindowReference OwnerWindow { get; }

    /// <summary>
    /// Dialog manager instance.
    /// </summary>
    IDialogService DialogService { get; }

    /// <summary>
    /// Asynchronous dialog manager instance.
    /// </summary>
    IDialogServiceAsync DialogServiceAsync { get; }

    /// <summary>
    /// View model factory.
    /// </summary>
    IViewModelFactory ViewModelFactory { get; }

    /// <summary>
    /// Creates a window of a specific type.
    /// </summary>
    /// <typeparam name="TWindow">Type of the window.</typeparam>
    /// <returns>New instance of the window.</returns>
    TWindow CreateWindow<TWindow>() where TWindow : IWindow;

    /// <summary>
    /// Exception barrier, gets execute on exception in main loop
    /// </summary>
    /// <param name="onErrorAction">Action to be executed on error, additional to general ExceptionBarrier actions</param>
    Exception ExceptionBarrier(Action action, string actionName = null, object actionOwner = null, Action<Exception> onErrorAction = null);

    /// <summary>
    /// Exception barrier, gets execute on exception in main loop asynchronously
    /// </summary>
    /// <param name="onErrorActionAsync">Action to be executed on error asynchronously, additional to general ExceptionBarrier actions</param>
    Task<Exception> ExceptionBarrierAsync(Func<Task> action, string actionName = null, object actionOwner = null, Func<Exception, Task> onErrorActionAsync = null);
  }
}
