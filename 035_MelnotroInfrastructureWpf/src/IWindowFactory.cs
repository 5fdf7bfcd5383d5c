using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Services;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Interface for creating new windows.
  /// </summary>
  public interface IWindowFactory
  {
    /// <summary>
    /// Creates a new window of type TWindow.
    /// </summary>
    /// <typeparam name="TWindow">Type of window to create.</typeparam>
    /// <param name="parentWindow">Parent window.</param>
    /// <param name="parentContainer">Parent container.</param>
    /// <returns>Created window.</returns>
    TWindow Create<TWindow>(IWindowReference parentWindow = null, IDIContainer parentContainer = null) where TWindow: IWindow;
  }
}
