using System;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// View model factory.
  /// </summary>
  public interface IViewModelFactory
  {
    /// <summary>
    /// Creates a new view model of given type.
    /// </summary>
    /// <param name="type">Type of view model. Must implement <see cref="IViewModel"/>.</param>
    /// <param name="ctorParams">Parameters used for extending constructor.</param>
    IViewModel Create(Type type, params CtorParameterOverride[] ctorParams);

    /// <summary>
    /// Creates a new view model of given type.
    /// </summary>
    /// <typeparam name="TViewModel">Type of view model.</typeparam>
    /// <param name="ctorParams">Parameters used for extending constructor.</param>
    TViewModel Create<TViewModel>(params CtorParameterOverride[] ctorParams) where TViewModel : IViewModel;
  }
}
