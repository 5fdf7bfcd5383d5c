namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Interface for UI views.
  /// </summary>
  public interface IView
  {
    /// <summary>
    /// Assigned view model.
    /// </summary>
    IViewModel ViewModel { get; }
  }
}
