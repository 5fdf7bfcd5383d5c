using System;
using System.Windows;

namespace Melnotro.Infrastructure.Wpf.Services
{
  /// <summary>
  /// Reference to the window which can be used in cross-process (hCADWrap). Window is represented as a window handle.
  /// </summary>
  public interface IWindowReference
  {
    /// <summary>
    /// Reference to the <see cref="Window"/>. Should be used only within internal AI.Common and AI.Wpf assemblies.
    /// </summary>
    Window Window { get; }

    /// <summary>
    /// Window handle which can be used to access the window outside the AI.Wpf assemblies (e.g. to get a reference to the window in the other AppDomain).
    /// </summary>
    IntPtr WindowHandle { get; }

    /// <summary>
    /// Sets window as an owner for the given window.
    /// </summary>
    /// <param name="window">Window which should have this window as an owner.</param>
    void SetAsOwnerFor(Window window);
  }
}
