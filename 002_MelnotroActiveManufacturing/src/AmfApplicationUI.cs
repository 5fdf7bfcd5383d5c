/*
 * Gives one named view its own child DI container, registers itself and the application there,
 * lets an optional configuration provider add more, and then resolves the hosting provider and
 * builds AppViewModel from that container. ShowView hands the hosting provider a main panel and a
 * side panel under ViewName, each built once, on first use, by the view factory. Side panel
 * visibility follows AppViewModel.IsSidePanelVisible both when ShowView runs and whenever that
 * property changes. Dispose undoes this in turn: created views, the event handler, the view model,
 * then the container.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf;
using Melnotro.Infrastructure.Wpf.Views;
using Size = System.Drawing.Size;


namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// An unit of a UI presented to the user 
    /// </summary>
    internal class AmfApplicationUI : IAmfApplicationUI, IDisposable
    {
        public const string AmfQuotePanelViewId = "AmfQuotePanelView";
        public const string AmfOptionsPanelViewId = "AmfOptionsPanelView";

        /// <summary>
        /// Order matters here. Context is set before ConfigureAppUIContainer reads it, and the
        /// container is configured before the hosting provider is resolved and AppViewModel
        /// receives it.
        /// </summary>
        public AmfApplicationUI(IDIContainer parentContainer, IAmfApplication app, string viewName, object context = null)
        {
            Container = parentContainer.CreateChildContainer();
            App = app;
            ViewName = viewName;
            Context = context;
            ConfigureAppUIContainer();

            AmfDocUIHostingProvider = Container.Resolve<IAmfAppUIHostingProvider>();
            AppViewModel = new AppViewModel(Container);
            AppViewModel.Initialize();
            
            AppViewModel.PropertyChanged += AppViewModel_PropertyChanged;

            // Lazy defers building the views to the first ShowView, after AppViewModel already
            // exists.
            quotePanelView = new Lazy<UIElement>(CreateQuotePanelView);
            optionsPanelView = new Lazy<UIElement>(CreateOptionsPanelView);
        }

		private string ViewName { get; }
        private IAmfAppUIHostingProvider AmfDocUIHostingProvider { get; }
        internal IDIContainer Container { get; }

        public IAmfApplication App { get; }
        public object Context { get; }
        public AppViewModel AppViewModel { get; }

        /// <summary>
        /// A null show still sets panel content and side panel state, but leaves the main panel's
        /// visibility as it was.
        /// </summary>
        public void ShowView(bool? show)
        {
            AmfDocUIHostingProvider.SetPanelContent(ViewName, quotePanelView.Value);
            AmfDocUIHostingProvider.SetSidePanelSize(ViewName, new Size(300, 604));
            AmfDocUIHostingProvider.SetSidePanelContent(ViewName, optionsPanelView.Value);
			AmfDocUIHostingProvider.ShowSidePanel(ViewName, AppViewModel.IsSidePanelVisible);
            if (show != null)
            {
				AmfDocUIHostingProvider.ShowPanel(ViewName, show.Value);
            }
        }

        private UIElement CreateQuotePanelView()
        {
            return Container.Resolve<IViewFactory>().Create(AppViewModel, AmfQuotePanelViewId);
        }

        private UIElement CreateOptionsPanelView()
        {
            return Container.Resolve<IViewFactory>().Create(AppViewModel, AmfOptionsPanelViewId);
        }

        private void ConfigureAppUIContainer()
        {
            Container.Configure(config =>
            {
                config.RegisterInstance<IAmfApplicationUI>(this);
                config.RegisterInstance(App);
            });

            // The provider is optional; when none is registered, only this object and App are
            // added to the container.
            IAmfAppUIConfigurationProvider uiConfigurationProvider = Container.TryResolve<IAmfAppUIConfigurationProvider>();
            if (uiConfigurationProvider != null)
            {
                uiConfigurationProvider.ConfigureAppUIContainer(Container, Context);
            }
        }

        private void AppViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
			if (e.PropertyName == nameof(AppViewModel.IsSidePanelVisible))
            {
                AmfDocUIHostingProvider.ShowSidePanel(ViewName, AppViewModel.IsSidePanelVisible);
            }
        }

        /// <summary>
        /// Checking IsValueCreated keeps Dispose from building a view only to dispose of it.
        /// </summary>
        public void Dispose()
        {
            if (quotePanelView.IsValueCreated)
            {
                (quotePanelView.Value as IDisposable)?.Dispose();
            }

            if (optionsPanelView.IsValueCreated)
            {
                (optionsPanelView.Value as IDisposable)?.Dispose();
            }

            AppViewModel.PropertyChanged -= AppViewModel_PropertyChanged;
            AppViewModel.Dispose();
            Container.Dispose();
        }

        private readonly Lazy<UIElement> quotePanelView;
        private readonly Lazy<UIElement> optionsPanelView;
    }
}
