/*
 * Builds and fills the dependency container for this module component, then gives access to the
 * app's logic and UI components that are loaded through it. CreateStandaloneContainer registers
 * the DxpModule and one hosting provider object. SetupComponentContainer then reads that provider
 * for its assembly resolver and user data folder. It loads the logic and WPF UI assemblies, plus
 * any assemblies under a Components folder, and registers settings storage, library caching,
 * connection, library, manufacturer and adapter-package services. The logic and UI components are
 * fetched from the container's component loader only on first access, so a missing one surfaces as
 * an exception at that point.
 */
namespace Melnotro.ActiveManufacturing.Plugin.Components
{
    using System;
    using System.IO;
    using System.Reflection;

    using Melnotro.ActiveManufacturing.Components;
    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Contracts;
    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.ActiveManufacturing.Libraries;
    using Melnotro.ActiveManufacturing.Manufacturers;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
    using Melnotro.ActiveManufacturing.Plugin.App.Client;
    using Melnotro.ActiveManufacturing.Services;
    using Melnotro.Data.XLibraries;
    using Melnotro.Data.XLibraries.Caching;
    using Melnotro.Data.XLibraries.DataSource;
    using Melnotro.Infrastructure.Components;
    using Melnotro.Infrastructure.Components.Hosting;
    using Melnotro.Infrastructure.Composition;
    using Melnotro.Infrastructure.Composition.Unity;
    using Melnotro.Infrastructure.Security;
    using Melnotro.Infrastructure.Settings;
    using Melnotro.Infrastructure.Wpf.Components;
    using Melnotro.Infrastructure.Wpf.Components.Hosting;

    using ManufacturerFactory = Melnotro.ActiveManufacturing.Manufacturers.AmfManufacturerFactory;

    internal class ActiveManufacturingModuleComponent : UIComponentBase<IComponent>
    {
        internal AmfDxpModule DxpModule { get; }
        /// <summary>
        /// Re-exposes the base class container internally, so other plugin code can resolve the
        /// services registered in SetupComponentContainer.
        /// </summary>
        internal IDIContainer ComponentContainer => base.ComponentContainer;
        internal AmfAppManager AmfAppManager { get; }

        /// <summary>
        /// The factory runs only on the first read of AmfAppLogicComponent. A Lazy built from a
        /// factory with the default thread-safety mode caches an exception thrown by that factory,
        /// so after one failed load every later read rethrows the same error without asking the
        /// loader again.
        /// </summary>
        private readonly Lazy<IAmfAppLogicComponent> amfAppLogicComponent;
        internal IAmfAppLogicComponent AmfAppLogicComponent => this.amfAppLogicComponent.Value;

        /// <summary>
        /// Resolves the singleton ComponentLoader registered in SetupComponentContainer and asks it
        /// for the component by its reference Id. A null result means the component could not be
        /// found or loaded. It is turned into an exception naming the reference, so callers never
        /// receive null.
        /// </summary>
        private IAmfAppLogicComponent GetAmfAppLogicComponent()
        {
            var componentLoader = this.ComponentContainer.Resolve<IComponentLoader>();
            IAmfAppLogicComponent logicComponent =
                componentLoader.GetOrLoadComponent<IAmfAppLogicComponent>(
                    AmfAppLogicComponentReferences.AmfAppLogicComponent.Id);

            if (logicComponent == null)
            {
                throw new Exception(
                    $"Required component '{AmfAppLogicComponentReferences.AmfAppLogicComponent}' is not installed or not available");
            }

            return logicComponent;
        }

        private readonly Lazy<IAmfAppUIComponent> amfAppUIComponent;
        internal IAmfAppUIComponent AmfAppUIComponent => this.amfAppUIComponent.Value;

        /// <summary>
        /// Same pattern as GetAmfAppLogicComponent, for the UI component: load it by its reference
        /// Id through the container's loader, and throw rather than return null.
        /// </summary>
        private IAmfAppUIComponent GetAmfAppUIComponent()
        {
            var componentLoader = this.ComponentContainer.Resolve<IComponentLoader>();
            IAmfAppUIComponent uiComponent =
                componentLoader.GetOrLoadComponent<IAmfAppUIComponent>(AmfAppUIComponentReferences.AmfAppUIComponent.Id);

            if (uiComponent == null)
            {
                throw new Exception(
                    $"Required component '{AmfAppUIComponentReferences.AmfAppUIComponent}' is not installed or not available");
            }

            return uiComponent;
        }

        public string ModuleDirectory { get; private set; }
        public string UserDirectory { get; private set; }

        public const string ComponentId = "AmfPanelModule";
        public const string ComponentSectionKey = "Component";

        public ActiveManufacturingModuleComponent(AmfDxpModule dxpModule) 
            : base(null, null)
        {
            this.DxpModule = dxpModule;
            // InitializeComponent runs before the two Lazy fields are assigned, so nothing reached
            // from it may read AmfAppLogicComponent or AmfAppUIComponent; either read would hit a
            // null field. AmfAppManager is resolved last, from the container as it stands after
            // InitializeComponent.
            this.InitializeComponent();
            this.amfAppLogicComponent = new Lazy<IAmfAppLogicComponent>(this.GetAmfAppLogicComponent);
            this.amfAppUIComponent = new Lazy<IAmfAppUIComponent>(this.GetAmfAppUIComponent);
            this.AmfAppManager = this.ComponentContainer.Resolve<AmfAppManager>();
        }

        /// <summary>
        /// Creates the root Unity container. The DxpModule is registered as an externally
        /// controlled instance. A single DxpUiComponentHostingProvider, which itself receives this
        /// container, is registered under three interfaces, so all three resolve to the same
        /// object.
        /// </summary>
        protected override IDIContainer CreateStandaloneContainer()
        {
            var container = new UnityContainerAdapter();
            container.Configure(
                config =>
                {
                    config.RegisterInstance(this.DxpModule, LifetimePolicy.ExternallyControlled);

                    var dxpUiComponentHostingProvider = new DxpUiComponentHostingProvider(container);
                    // Lifetimes differ by interface even though each registration hands out the
                    // same instance: singleton for IComponentHostingProvider, externally
                    // controlled for IUIComponentHostingProvider, and the adapter's default for
                    // IAmfAppUIHostingProvider, which gets no lifetime argument.
                    config.RegisterInstance<IComponentHostingProvider>(
                            dxpUiComponentHostingProvider,
                            LifetimePolicy.Singleton).RegisterInstance<IUIComponentHostingProvider>(
                            dxpUiComponentHostingProvider,
                            LifetimePolicy.ExternallyControlled)
                        .RegisterInstance<IAmfAppUIHostingProvider>(dxpUiComponentHostingProvider);
                });

            return container;
        }

        protected override void SetupComponentContainer()
        {
            // The hosting provider registered in CreateStandaloneContainer supplies the assembly
            // resolver used for every assembly load below. It also supplies the user data folder
            // that roots the library cache.
            IComponentHostingProvider componentHostingProvider = this.ComponentContainer.Resolve<IComponentHostingProvider>();

            // The module directory is the folder of the executing assembly. The two app DLLs and
            // the Components folder are therefore looked up next to this plugin's binary, not in
            // the process's working directory.
            this.ModuleDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            var componentProvider = new ComponentProvider();
            // The logic assembly is loaded before the UI assembly. Both file names are fixed, and
            // each load is given the hosting provider's assembly resolver.
            componentProvider.LoadFromFile(
                Path.Combine(this.ModuleDirectory, "Melnotro.ActiveManufacturing.App.Logic.dll"),
                componentHostingProvider.AssemblyResolver);
            componentProvider.LoadFromFile(
                Path.Combine(this.ModuleDirectory, "Melnotro.ActiveManufacturing.App.UI.Wpf.dll"),
                componentHostingProvider.AssemblyResolver);

            var componentDir = Path.Combine(this.ModuleDirectory, "Components");

            // Extra components are optional. With no Components folder, only the two assemblies
            // above are available; when the folder exists, every subfolder is searched as well.
            if (Directory.Exists(componentDir))
            {
                componentProvider.AddFromDirectory(
                    componentDir,
                    componentHostingProvider.AssemblyResolver,
                    SearchOption.AllDirectories);
            }

            // Settings go through the DXP client's options manager under the "ActiveManufacturing"
            // name, with both storage type arguments set to the registry.
            var settingsStorageService = new DxpSettingsStorage(
                global::DXP.IClientHelper.GetOptionsManager(this.DxpModule.Client),
                "ActiveManufacturing",
                string.Empty,
                DxpSettingsStorage.StorageType.Registry,
                DxpSettingsStorage.StorageType.Registry);
            // The library cache lives in an XLibCache folder under the hosting provider's user
            // data location.
            var xlibCacheOptions = new XLibCacheOptions
            {
                LocalCachePath = Path.Combine(componentHostingProvider.UserDataLocation, "XLibCache")
            };

            this.ComponentContainer.Configure(
                config =>
                {
                    // One ConnectionProvider, built from the DxpModule, is registered both as
                    // IAmfConnectionProvider and as IAmfLibrariesOptions, so both interfaces
                    // resolve to the same object.
                    var connectionProvider = new ConnectionProvider(this.DxpModule);

                    // Registrations here are singletons except three. IAmfLibrariesOptions and
                    // IAuthTokenProvider get no lifetime argument. The IAmfServiceProxy provider
                    // is transient while its factory is a singleton, so each resolve of that
                    // provider builds a new one. The local and remote proxy providers share an
                    // interface and are told apart only by their registration names. The component
                    // provider, settings storage and cache options created above are registered as
                    // instances, so every consumer shares those objects.
                    config.RegisterInstance<IComponentProvider>(componentProvider, LifetimePolicy.Singleton)
                        .RegisterType<IComponentLoader, ComponentLoader>(LifetimePolicy.Singleton)
                        .RegisterInstance<ISettingsStorageService>(
                            settingsStorageService,
                            LifetimePolicy.Singleton)
                        .RegisterInstance<IXLibCacheOptions>(xlibCacheOptions, LifetimePolicy.Singleton)
                        .RegisterInstance<IAmfConnectionProvider>(connectionProvider, LifetimePolicy.Singleton)
                        .RegisterInstance<IAmfLibrariesOptions>(connectionProvider)
                        .RegisterType<ISettingsDataSource, SettingsDataSource>(LifetimePolicy.Singleton)
                        .RegisterType<IServiceProvider<IXLibDirectoryReference, IAmfConnectionInfo>, AmfXLibDirctoryReferenceProvider>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IXLibDirectoryProxyFactory, DefaultDirectoryProxyFactory>(LifetimePolicy.Singleton)
                        .RegisterType<IXLibraryProxyFactory, DefaultLibraryProxyFactory>(LifetimePolicy.Singleton)
                        .RegisterType<IXLibDirectoryProxyProvider, LocalXLibDirectoryProxyProvider>(
                            "LocalXLibDirectoryProxyProvider",
                            LifetimePolicy.Singleton)
                        .RegisterType<IXLibDirectoryProxyProvider, Data.XLibraries.Client.RemoteXLibDirectoryProxyProvider>(
                            "RemoteXLibDirectoryProxyProvider",
                            LifetimePolicy.Singleton)
                        .RegisterType<IXLibraryProxyProvider, LocalXLibraryProxyProvider>(
                            "LocalXLibraryProxyProvider",
                            LifetimePolicy.Singleton)
                        .RegisterType<IXLibraryProxyProvider, Data.XLibraries.Client.CachingRemoteXLibraryProxyProvider>(
                            "CachingRemoteXLibraryProxyProvider",
                            LifetimePolicy.Singleton)
                        .RegisterType<
                            IServiceFactory<IStrongTypeLibrary, IXLibDirectoryReference, Guid,
                                IStrongTypeProviderFactory>,
                            DefaultStrongTypeLibraryFactory>(
                            LifetimePolicy.Singleton)
                        .RegisterType<
                            IServiceProvider<IStrongTypeLibrary, IXLibDirectoryReference, Guid,
                                IStrongTypeProviderFactory>,
                            DefaultServiceProvider<IStrongTypeLibrary, IXLibDirectoryReference, Guid,
                                IStrongTypeProviderFactory>>(LifetimePolicy.Singleton)
                        .RegisterType<IAuthTokenProvider, AuthTokenProvider>()
                        .RegisterType<IServiceFactory<IAmfLibrary, Guid, IStrongTypeProviderFactory>, AmfLibraryFactory>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IServiceProvider<IAmfLibrary, Guid, IStrongTypeProviderFactory>,
                            DefaultServiceProvider<IAmfLibrary, Guid, IStrongTypeProviderFactory>>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IMelnotroAmfLibraryProvider, MelnotroAmfLibraryProvider>(LifetimePolicy.Singleton)
                        .RegisterType<ProjectProvider, ProjectProvider>(LifetimePolicy.Singleton)
                        .RegisterType<IAmfDefaultManufacturerSelector, AmfDefaultManufacturerSelector>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo>, AmfServiceProxyFactory
                        >(LifetimePolicy.Singleton)
                        .RegisterType<IServiceProvider<IAmfServiceProxy, IAmfConnectionInfo>,
                            DefaultServiceProvider<IAmfServiceProxy, IAmfConnectionInfo>>(LifetimePolicy.Transient)
                        .RegisterType<IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>, ManufacturerFactory>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IMelnotroLayerStackLibraryProvider, MelnotroLayerStackLibraryProvider>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IAmfClientSideAdapterPackageProvider, AmfClientSideAdapterPackageProvider>(
                            LifetimePolicy.Singleton)
                        .RegisterType<IServiceFactory<Assembly, Guid>, AmfClientSideAdapterPackageFactory>(
                            LifetimePolicy.Singleton);
                });

            // The windows of the UI services' dialogs and progress: 035's WindowFactory resolves them from the
            // container of a document's UI, a child of this one.
            this.ComponentContainer.Configure(
                config => config
                    .RegisterType<Infrastructure.Wpf.IProgressWindow, Infrastructure.Wpf.Implementation.ProgressWindow>(LifetimePolicy.Transient)
                    .RegisterType<Infrastructure.Wpf.IDialogWindow, Infrastructure.Wpf.Implementation.DialogWindow>(LifetimePolicy.Transient)
                    .RegisterType<Infrastructure.Wpf.IStandardDialogWindow, Infrastructure.Wpf.Implementation.StandardDialogWindow>(
                        LifetimePolicy.Transient));
        }

        protected override void SetupComponentResources()
        {
            base.SetupComponentResources();
        }
    }
}
