using System;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Common interface for main view models.
  /// </summary>
  public interface IViewModel : IDisposable
  {
    /// <summary>
    /// Initializes the view model.
    /// </summary>
    void Initialize();

    /// <summary>
    /// Reference to the parent view model.
    /// </summary>
    IViewModel ParentViewModel { get; }

    /// <summary>
    /// Unique identifier of the view model.
    /// </summary>
    string ViewId { get; }

    /// <summary>
    /// Full view path from the root (e.g. RootView/Sub1/Sub2/CurrentView).
    /// </summary>
    string FullViewPath { get; }

    /// <summary>
    /// Full settings path of the view, e.g. RootView/Sub1/Sub2/CurrentView
    /// </summary>
    string FullSettingsPath { get; }

    /// <summary>
    /// Service providing view models of children views.
    /// </summary>
    IViewLayoutService LayoutService { get; }

    /// <summary>
    /// Event raised when layout service of the view model has been changed.
    /// </summary>
    event EventHandler LayoutServiceChanged;
  }
}
