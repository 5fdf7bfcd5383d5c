#region using

using System.Windows;
using Melnotro.Infrastructure.Components.Hosting;

#endregion

namespace Melnotro.Infrastructure.Wpf.Components.Hosting
{
  /// <summary>
  /// Component hosting provider service for UI.
  /// </summary>
  public interface IUIComponentHostingProvider : IComponentHostingProvider
  {
    /// <summary>
    /// Name of the currently used UI theme (usually inherited from application context).
    /// </summary>
    string ThemeName { get; }

    /// <summary>
    /// Global UI resources.
    /// </summary>
    ResourceDictionary Resources { get; }
  }
}
