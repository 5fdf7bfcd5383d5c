#region using

using System.Threading;
using System.Windows.Threading;
using Melnotro.Infrastructure.Composition;

#endregion

namespace Melnotro.Infrastructure.Wpf.Components.Hosting
{
  /// <summary>
  /// Extension of the UI provider for bindings hosting and various UI services.
  /// </summary>
  public interface IUIComponentHostingProviderEx : IUIComponentHostingProvider
  {
    /// <summary>
    /// Main window UI thread dispatcher.
    /// </summary>
    Dispatcher Dispatcher { get; }

    /// <summary>
    /// Main window synchronization context.
    /// </summary>
    SynchronizationContext SynchronizationContext { get; }

    /// <summary>
    /// Set up UI services within plugin container.
    /// </summary>
    /// <param name="container">Plugin container.</param>
    void SetupUIServices(IDIContainer container);
  }
}
