using System;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    /// <summary>
    /// Builds view models through the container (so their constructors get the container's
    /// services, with the given parameters overridden) and initializes them before handing them out.
    /// </summary>
    public class ViewModelFactory : IViewModelFactory
    {
        public ViewModelFactory(IDIContainer container)
        {
            Container = container;
        }

        private IDIContainer Container { get; }

        public IViewModel Create(Type type, params CtorParameterOverride[] ctorParams)
        {
            if (!typeof(IViewModel).IsAssignableFrom(type))
                throw new ArgumentException($"'{type.FullName}' is not a view model.", nameof(type));

            var viewModel = (IViewModel)Container.Resolve(type, ctorParams);
            viewModel.Initialize();
            return viewModel;
        }

        public TViewModel Create<TViewModel>(params CtorParameterOverride[] ctorParams) where TViewModel : IViewModel
        {
            return (TViewModel)Create(typeof(TViewModel), ctorParams);
        }
    }
}
