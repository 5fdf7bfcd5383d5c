namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Views;
    using Melnotro.Infrastructure.Composition;
    using Melnotro.Infrastructure.Wpf.Components.Hosting;
    using Melnotro.Infrastructure.Wpf.Composition;
    using Melnotro.Infrastructure.Wpf.Views;
    using System;
    using System.Windows;

    /// <summary>
    /// Represents the view factory of the AMF panel views.
    /// </summary>
    internal class AmfViewFactory : IViewFactory
    {
        /// <summary>
        /// Attached to every created view so its bindings resolve from the document's container.
        /// </summary>
        private readonly IDIContainer container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfViewFactory"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        public AmfViewFactory(IDIContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates view for specified identifier.
        /// </summary>
        /// <param name="viewId">
        /// The view identifier.
        /// </param>
        /// <returns>
        /// The newly created view.
        /// </returns>
        public FrameworkElement Create(string viewId)
        {
            FrameworkElement result = null;

            // Only the quote and options panel ids are known; any other id throws
            // NotSupportedException.
            switch (viewId)
            {
                case AmfAppManager.AmfQuotePanelViewId:
                    result = new AmfPanelView();                    
                    break;

                case AmfAppManager.AmfOptionsPanelViewId:
                    result = new AmfPanelSideView();
                    break;
            }

            if (result == null)
            {
                throw new NotSupportedException($"Creation of view '{viewId}' is not supported");
            }

            // Set after the view is constructed and before it is returned to the caller.
            UIContainer.SetDIContainer(result, container);
            // The components' resources (002's templates) reach the view through the hosting provider's dictionary.
            result.Resources.MergedDictionaries.Add(container.Resolve<IUIComponentHostingProvider>().Resources);

            return result;
        }

        /// <summary>
        /// Creates view for specified view model type.
        /// </summary>
        /// <typeparam name="TViewModel">
        /// The view model type.
        /// </typeparam>
        /// <param name="viewModel">
        /// The view model.
        /// </param>
        /// <param name="viewId">
        /// The view identifier.
        /// </param>
        /// <returns>
        /// The newly created view.
        /// </returns>
        public FrameworkElement Create<TViewModel>(TViewModel viewModel, string viewId = null)
        {
            // A null or empty id throws, since views are only looked up by id here.
            if (string.IsNullOrEmpty(viewId))
            {
                throw new NotSupportedException("Creation of view by view model type only is not supported");
            }

            var view = Create(viewId);
            // The model is assigned after the container is attached, so bindings can already reach
            // container services.
            view.DataContext = viewModel;

            return view;
        }
    }
}
