// Written for this part (no file held it): the module's UI hosting provider, registered by
// ActiveManufacturingModuleComponent for IComponentHostingProvider, IUIComponentHostingProvider and
// IAmfAppUIHostingProvider. Worked out from its callers: the component base and loader (component id,
// assembly resolver, user data location), 002's AmfApplicationUI (panel and side-panel content, size,
// visibility), AmfAppManager (UI services of a document's container: its views and IUIService) and the panel classes of this part
// (AmfServerPanelView/Form, AmfServerSidePanelForm with SidePanelManager, AmfViewFactory).
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Threading;

    using DXP;

    using Melnotro.ActiveManufacturing.Components;
    using Melnotro.ActiveManufacturing.Plugin.Components;
    using Melnotro.Infrastructure.AppDomains;
    using Melnotro.Infrastructure.Components.Hosting;
    using Melnotro.Infrastructure.Composition;
    using Melnotro.Infrastructure.Wpf;
    using Melnotro.Infrastructure.Wpf.Implementation;
    using Melnotro.Infrastructure.Wpf.Services;
    using Melnotro.Infrastructure.Wpf.Views;

    using Size = System.Drawing.Size;

    /// <summary>
    /// Hosts the AMF panel ("AmfPanel") in the DXP host: the main panel is a server panel view around a WPF
    /// element host, the side panel a separate window kept beside it by <see cref="SidePanelManager"/>.
    /// </summary>
    internal class DxpUiComponentHostingProvider : IAmfAppUIHostingProvider
    {
        private readonly IDIContainer container;
        private readonly Lazy<AmfServerPanelView> panelView;
        private readonly Lazy<SidePanelManager> sidePanelManager;
        private readonly Lazy<ResourceDictionary> resources = new Lazy<ResourceDictionary>(() => new ResourceDictionary());
        private readonly AssemblyResolverCache assemblyResolver = new AssemblyResolverCache();

        public DxpUiComponentHostingProvider(IDIContainer container)
        {
            this.container = container;

            // Assemblies the components need are looked up beside this plug-in.
            assemblyResolver.AddDirectory(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

            panelView = new Lazy<AmfServerPanelView>(() => new AmfServerPanelView(new AmfServerPanelForm()));
            sidePanelManager = new Lazy<SidePanelManager>(() => new SidePanelManager(
                () => new IntPtr(DxpModule.Client.GetMainWindowHandle()),
                PanelView.Form,
                () =>
                {
                    var sidePanel = new AmfServerSidePanelForm();
                    sidePanel.Show();
                    return sidePanel;
                }));
        }

        private AmfDxpModule DxpModule => container.Resolve<AmfDxpModule>();

        /// <summary>
        /// The host's view of the quote panel; made on first use.
        /// </summary>
        public AmfServerPanelView PanelView => panelView.Value;

        #region IComponentHostingProvider

        public string ComponentId => ActiveManufacturingModuleComponent.ComponentId;

        public ComponentHostingMode HostingMode => ComponentHostingMode.Integrated;

        public IAssemblyResolver AssemblyResolver => assemblyResolver;

        public string UserDataLocation => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Melnotro", "ActiveManufacturing");

        public bool IsNoGuiMode => DxpModule.Client.ProductInfo()?.SupportsUIFeature("NoGUI", false) ?? false;

        #endregion

        #region IUIComponentHostingProvider

        public string ThemeName => string.Empty;

        public ResourceDictionary Resources => resources.Value;

        #endregion

        #region IUIComponentHostingProviderEx

        public Dispatcher Dispatcher => DxpModule.Dispatcher;

        public SynchronizationContext SynchronizationContext => DxpModule.SynchronizationContext;

        /// <summary>
        /// The document UI's views and its UI service (error barrier, dialogs owned by the host's main window).
        /// </summary>
        public void SetupUIServices(IDIContainer uiContainer)
        {
            var uiService = new UIServiceEx(uiContainer, new WindowFactory(uiContainer),
                () => new WindowReference(new IntPtr(DxpModule.Client.GetMainWindowHandle())), Dispatcher, SynchronizationContext);
            uiContainer.Configure(config => config.RegisterInstance<IViewFactory>(new AmfViewFactory(uiContainer))
                .RegisterInstance<IUIService>(uiService)
                .RegisterInstance<IUIServiceEx>(uiService));
        }

        #endregion

        #region IAmfAppUIHostingProvider

        public bool SetPanelContent(string name, UIElement content)
        {
            if (name != AmfAppUIComponent.QuotePanelName)
            {
                return false;
            }

            PanelView.Form.Content = content;
            return true;
        }

        public bool SetSidePanelContent(string mainPanelName, UIElement content)
        {
            if (mainPanelName != AmfAppUIComponent.QuotePanelName)
            {
                return false;
            }

            sidePanelManager.Value.SidePanelContent = content;
            return true;
        }

        public Size GetSidePanelSize(string mainPanelName)
        {
            if (mainPanelName != AmfAppUIComponent.QuotePanelName || !sidePanelManager.IsValueCreated)
            {
                return Size.Empty;
            }

            var size = sidePanelManager.Value.SidePanelSize;
            return new Size((int)size.Width, (int)size.Height);
        }

        public bool SetSidePanelSize(string mainPanelName, Size size)
        {
            if (mainPanelName != AmfAppUIComponent.QuotePanelName)
            {
                return false;
            }

            sidePanelManager.Value.SidePanelSize = new System.Windows.Size(size.Width, size.Height);
            return true;
        }

        public bool ShowPanel(string name, bool show)
        {
            if (name != AmfAppUIComponent.QuotePanelName)
            {
                return false;
            }

            IClientHelper.GetGUIManager(DxpModule.Client)?.SetPanelVisibleInCurrentForm(name, show);
            return true;
        }

        public bool ShowSidePanel(string mainPanelName, bool show)
        {
            if (mainPanelName != AmfAppUIComponent.QuotePanelName)
            {
                return false;
            }

            // Hiding a side panel that was never made needs no window.
            if (show || sidePanelManager.IsValueCreated)
            {
                sidePanelManager.Value.Visible = show;
            }

            return true;
        }

        #endregion
    }
}
