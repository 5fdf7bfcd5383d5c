using System.Threading;
using System.Windows.Threading;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Extends IUIService with the UI thread's dispatcher and synchronization context for marshalling
  /// work onto it.
  /// </summary>
  public interface IUIServiceEx : IUIService
  {
    /// <summary>
    /// UI Dispatcher.
    /// </summary>
    Dispatcher Dispatcher { get; }

    /// <summary>
    /// Synchronization context.
    /// </summary>
    SynchronizationContext SynchronizationContext { get; }
  }
}
