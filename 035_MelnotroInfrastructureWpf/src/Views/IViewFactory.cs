using System.Windows;

namespace Melnotro.Infrastructure.Wpf.Views
{
  /// <summary>
  /// Factory providing access to framework elements.
  /// </summary>
  public interface IViewFactory
  {
    /// <summary>
    /// Creates new framework element instance which is a view for view model with given id (e.g. ContainerViewModel).
    /// 
    /// The method looks for the framework element with x:Key = viewId. If viewId is null, types full name is used (e.g. MyPackage.MyNamespace.ContainerViewModel)
    /// </summary>
    /// <param name="viewId">Identifier of the view model.</param>
    /// <returns>Framework element instance.</returns>
    FrameworkElement Create(string viewId);

    /// <summary>
    /// Creates new framework element instance for given TViewModel. When "viewId" is omitted, the full type name is used.
    /// </summary>
    /// <param name="viewId">Identifier of the view model.</param>
    /// <param name="viewModel">View model used as datacontext.</param>
    /// <returns>Framework element instance.</returns>
    FrameworkElement Create<TViewModel>(TViewModel viewModel, string viewId = null);
  }
}
