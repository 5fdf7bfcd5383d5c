using System.Collections.Generic;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Service for providing layout for views.
  /// </summary>
  public interface IViewLayoutService
  {
    /// <summary>
    /// Gets view models from particular layout group.
    /// </summary>
    /// <param name="parentViewModel">Parent view model. Can not be null.</param>
    /// <param name="layoutGroup">Layout group identifier.</param>
    IEnumerable<IViewModelCreator> GetViewModels(IViewModel parentViewModel, string layoutGroup);

    /// <summary>
    /// Event raised when view models are added or removed from a layout group.
    /// </summary>
    event System.EventHandler<ViewModelCollectionChangedEventArgs> ViewModelCollectionChanged;
  }
}
