namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Represents WPF window controlled by IWindow interface.
  /// </summary>
  public interface IWindow
  {
    /// <summary>
    /// The underlying WPF window wrapped by this interface.
    /// </summary>
    System.Windows.Window Window { get; }

    /// <summary>
    /// Content shown inside the window.
    /// </summary>
    object Content { get; set; }

    /// <summary>
    /// Dependency container scoped to this window.
    /// </summary>
    Composition.IDIContainer WindowContainer { get; }
  }
}
