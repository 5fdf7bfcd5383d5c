using Melnotro.Infrastructure.AppDomains;

namespace Melnotro.Infrastructure.Components.Hosting
{
  /// <summary>
  /// Defines whether the component runs as a standalone application (with user interface)
  /// or integrated into another component that provides the user interface.
  /// </summary>
  public enum ComponentHostingMode
  {
    /// <summary>
    /// The component runs as its own application and shows its own user interface.
    /// </summary>
    Standalone,

    /// <summary>
    /// The component runs inside another component that supplies the user interface.
    /// </summary>
    Integrated
  }

  /// <summary>
  /// Provides component information and services
  /// </summary>
  public interface IComponentHostingProvider
  {
    /// <summary>
    /// Gets component id
    /// </summary>
    string ComponentId { get; }

    /// <summary>
    /// Gets component hosting mode
    /// </summary>
    ComponentHostingMode HostingMode { get; }

    /// <summary>
    /// Resolves assemblies for the hosted component.
    /// </summary>
    IAssemblyResolver AssemblyResolver { get; }

    /// <summary>
    /// Data Salvation and Recovery location
    /// </summary>
    string UserDataLocation { get; }


    /// <summary>
    /// True when the component runs without a user interface, so nothing should wait on user input.
    /// </summary>
    bool IsNoGuiMode { get; }
  }
}
