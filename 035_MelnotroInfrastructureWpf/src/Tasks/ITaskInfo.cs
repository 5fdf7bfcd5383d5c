#region using

using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Services;

#endregion

namespace Melnotro.Infrastructure.Wpf.Tasks
{
  /// <summary>
  /// Tasks helper type.
  /// </summary>
  public interface ITaskInfo : IProgress<double>
  {
    /// <summary>
    /// Task status.
    /// </summary>
    TaskStatus Status { get; }

    /// <summary>
    /// True if task is running.
    /// </summary>
    bool IsRunning { get; }

    /// <summary>
    /// True if task has been completed.
    /// </summary>
    bool IsCompleted { get; }

    /// <summary>
    /// True if task has been canceled.
    /// </summary>
    bool IsCanceled { get; }

    /// <summary>
    /// True if task has faulted (due to an exception).
    /// </summary>
    bool IsFaulted { get; }

    /// <summary>
    /// Task name (e.g. displayed in progress dialogs).
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Tasks progress in range 0 to 1.
    /// </summary>
    double Progress { get; }

    /// <summary>
    /// Command allowing to cancel the task.
    /// </summary>
    ICommand CancelCommand { get; }
  }
}
