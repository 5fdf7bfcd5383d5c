/*
 * Keeps one AmfAppContext for each project document and builds or tears down that document's quote
 * application and UI as the project provider reports activations, active-document changes and
 * closes. Only a PCB document in a PCB or free-documents project gets a context. The context is
 * built in stages, each on first need: a child DI container, then the application, then its UI.
 * The context object is passed into CreateApplication and CreateApplicationUI, and the two
 * configuration callbacks expect it back as an AmfAppContext so they can record the containers
 * that the destroy methods later dispose. Teardown runs in reverse: UI, then application, then the
 * context itself.
 */
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Components;
    using Melnotro.ActiveManufacturing.DesignData;
    using Melnotro.ActiveManufacturing.Dfm;
    using Melnotro.ActiveManufacturing.Manufacturers;
    using Melnotro.ActiveManufacturing.Plugin.Components;
    using Melnotro.ActiveManufacturing.Plugin.PcbIntegration;
    using Melnotro.ActiveManufacturing.Services;
    using Melnotro.Data.XLibraries.Sdk;
    using Melnotro.Infrastructure.Composition;
    using Melnotro.Infrastructure.Extensions;
    using Melnotro.Infrastructure.Messaging;
    using Melnotro.Infrastructure.Messaging.GalaSoft;
    using Melnotro.Infrastructure.Wpf.Components.Hosting;
    using Melnotro.Manufacturing.App.UI.Common.Services;
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// Represents the implementation of an Active Manufacturing application manager.
    /// </summary>
    internal class AmfAppManager : IAmfAppConfigurationProvider, IAmfAppUIConfigurationProvider
    {
        /// <summary>
        /// View id matched by AmfViewFactory.Create to build the main quote panel view;
        /// AmfOptionsPanelViewId below selects the side view the same way.
        /// </summary>
        public const string AmfQuotePanelViewId = "AmfQuotePanelView";
        
        public const string AmfOptionsPanelViewId = "AmfOptionsPanelView";

        private readonly ActiveManufacturingModuleComponent amfModuleComponent;        
        private readonly IAmfAppUIHostingProvider hostingProvider;
        private readonly ProjectProvider projectProvider;

        /// <summary>
        /// Holds an entry only for documents that passed IsCompatibleProjectDocument;
        /// TryDestroyAppContext removes the entry when its document closes.
        /// </summary>
        private readonly Dictionary<AmfProjectDocument, AmfAppContext> amfApplications = new Dictionary<AmfProjectDocument, AmfAppContext>();
        /// <summary>
        /// Null whenever the current document is incompatible or the active document has closed, so
        /// GetActiveAppContext then returns null.
        /// </summary>
        private AmfProjectDocument activeProjectDocument;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfAppManager"/> class.
        /// </summary>
        /// <param name="amfModuleComponent">
        /// The module component.
        /// </param>
        /// <param name="hostingProvider">
        /// The UI hosting provider.
        /// </param>
        /// <param name="projectProvider">
        /// The project provider.
        /// </param>
        public AmfAppManager(ActiveManufacturingModuleComponent amfModuleComponent, IAmfAppUIHostingProvider hostingProvider, ProjectProvider projectProvider)
        {
            this.amfModuleComponent = amfModuleComponent;
            this.hostingProvider = hostingProvider;
            this.projectProvider = projectProvider;

            // Both activation events go through SetActiveProjectDocument, so a document's context
            // and UI are created the first time either event names it.
            projectProvider.ActiveDocumentChanged += ProjectProvider_ActiveDocumentChanged;
            projectProvider.DocumentActivated += ProjectProvider_DocumentActivated;
            projectProvider.DocumentClosed += ProjectProvider_DocumentClosed;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribing before the contexts are disposed keeps a late event from creating a
            // new context during teardown.
            projectProvider.ActiveDocumentChanged -= ProjectProvider_ActiveDocumentChanged;
            projectProvider.DocumentActivated -= ProjectProvider_DocumentActivated;
            projectProvider.DocumentClosed -= ProjectProvider_DocumentClosed;

            amfApplications.ClearAndDispose();
        }

        public AmfAppContext GetActiveAppContext()
        {
            // Returns null if there is no active document or it has no context.
            return activeProjectDocument == null ? null : amfApplications.GetOrDefault(activeProjectDocument, null);
        }

        #region Events

        private void ProjectProvider_ActiveDocumentChanged(object sender, AmfProjectDocumentEventArgs e)
        {
            SetActiveProjectDocument(e.ProjectDocument);
        }

        private void ProjectProvider_DocumentActivated(object sender, AmfProjectDocumentEventArgs e)
        {
            SetActiveProjectDocument(e.ProjectDocument);
        }

        private void ProjectProvider_DocumentClosed(object sender, AmfProjectDocumentEventArgs e)
        {
            CloseProjectDocument(e.ProjectDocument);
        }

        #endregion

        #region Project document management

        /// <summary>
        /// Builds or reuses the context, application and UI for the document and shows its view.
        /// For an incompatible document the creation chain returns null, so the quote panel is
        /// hidden and its content cleared instead, and the active document is reset.
        /// </summary>
        private void SetActiveProjectDocument(AmfProjectDocument projectDocument)
        {
            var activeApplication = TryGetOrCreateDocumentUI(projectDocument);

            if (activeApplication != null)
            {
                activeApplication.ShowView();
                activeProjectDocument = projectDocument;
            }
            else
            {
                hostingProvider.ShowSidePanel(AmfAppUIComponent.QuotePanelName, false);
                hostingProvider.SetPanelContent(AmfAppUIComponent.QuotePanelName, null);
                hostingProvider.SetSidePanelContent(AmfAppUIComponent.QuotePanelName, null);

                activeProjectDocument = null;
            }
        }
        
        /// <summary>
        /// Clears the quote panel only when the closing document is the active one, but always
        /// tries to destroy its context; for a document that never got a context,
        /// TryDestroyAppContext just returns false.
        /// </summary>
        private  void CloseProjectDocument(AmfProjectDocument projectDocument)
        {
            if (Equals(activeProjectDocument, projectDocument))
            {
                hostingProvider.ShowSidePanel(AmfAppUIComponent.QuotePanelName, false);
                hostingProvider.SetPanelContent(AmfAppUIComponent.QuotePanelName, null);
                hostingProvider.SetSidePanelContent(AmfAppUIComponent.QuotePanelName, null);

                activeProjectDocument = null;
            }

            TryDestroyAppContext(projectDocument);
        }

        #endregion

        #region Application context management

        /// <summary>
        /// An incompatible document leaves the out variable null, so null is returned and nothing
        /// is stored. SetupAppContainer runs before Add, so an exception while configuring the
        /// container leaves no half-built entry in the dictionary.
        /// </summary>
        private AmfAppContext TryGetOrCreateAppContext(AmfProjectDocument projectDocument)
        {
            if (amfApplications.TryGetValue(projectDocument, out var appContext))
            {
                return appContext;
            }

            if (IsCompatibleProjectDocument(projectDocument))
            {
                appContext = new AmfAppContext
                {
                    ProjectDocument = projectDocument
                };

                SetupAppContainer(appContext);                

                amfApplications.Add(projectDocument, appContext);
            }

            return appContext;
        }

        /// <summary>
        /// Disposes the UI, then the application, then removes the entry and disposes the context.
        /// TryDestroyDocument calls TryDestroyDocumentUI again, but that second call returns false
        /// because QuoteAppUI was already set to null.
        /// </summary>
        private bool TryDestroyAppContext(AmfProjectDocument projectDocument)
        {
            if (!amfApplications.TryGetValue(projectDocument, out var appContext))
            {
                return false;
            }
            
            TryDestroyDocumentUI(projectDocument);
            TryDestroyDocument(projectDocument);

            amfApplications.Remove(projectDocument);
            appContext.Dispose();

            return true;
        }

        /// <summary>
        /// A PCB document in a free-documents project passes. A document of any kind other than
        /// Pcb, a project of another kind, or a missing document or project fails.
        /// </summary>
        private bool IsCompatibleProjectDocument(AmfProjectDocument projectDocument)
        {
            if (!projectDocument.HasDocument ||
                projectDocument.DocumentInfo.Kind != AmfDocumentKind.Pcb ||
                !projectDocument.HasProject ||
                (projectDocument.Kind != AmfProjectKind.Pcb && projectDocument.Kind != AmfProjectKind.FreeDocuments)
                )
            {
                return false;
            }

            return true;
        }

        #endregion

        #region Application management

        /// <summary>
        /// Creates the quote application once per context, handing it the per-document app
        /// container, the hosting provider's synchronization context and the context itself as the
        /// configuration context.
        /// </summary>
        private IAmfApplication TryGetOrCreateDocument(AmfProjectDocument projectDocument)
        {
            var appContext = TryGetOrCreateAppContext(projectDocument);

            if (appContext == null)
            {
                return null;
            }

            if (appContext.QuoteApp == null)
            {
                appContext.QuoteApp = amfModuleComponent.AmfAppLogicComponent.CreateApplication(projectDocument, appContext.AppContainer, hostingProvider.SynchronizationContext, appContext);
            }

            return appContext.QuoteApp;
        }

        /// <summary>
        /// Returns false when there is no context or no application. Otherwise it disposes the
        /// application if it is IDisposable and then disposes DocumentContainer, which
        /// ConfigureAppContainer stored in the context.
        /// </summary>
        private bool TryDestroyDocument(AmfProjectDocument projectDocument)
        {
            if (!amfApplications.TryGetValue(projectDocument, out var appContext)) 
            {
                return false;
            }

            TryDestroyDocumentUI(projectDocument);

            if (appContext.QuoteApp == null) 
            {
                return false;
            }

            (appContext.QuoteApp as IDisposable)?.Dispose();
            appContext.QuoteApp = null;

            appContext.DocumentContainer.Dispose();
            appContext.DocumentContainer = null;

            return true;
        }

        #endregion

        #region Application UI management

        /// <summary>
        /// The UI is created only after the application exists and is given that application. If
        /// either step yields null, no UI is created and null is returned.
        /// </summary>
        private IAmfApplicationUI TryGetOrCreateDocumentUI(AmfProjectDocument projectDocument)
        {
            var appContext = TryGetOrCreateAppContext(projectDocument);

            if (appContext == null)
            {
                return null;
            }

            var document = TryGetOrCreateDocument(projectDocument);

            if (document == null)
            {
                return null;
            }

            if (appContext.QuoteAppUI == null)
            {
                appContext.QuoteAppUI = amfModuleComponent.AmfAppUIComponent.CreateApplicationUI(document, appContext.AppContainer, appContext);
            }

            return appContext.QuoteAppUI;
        }

        /// <summary>
        /// Disposes the UI if it is IDisposable and then disposes DocumentUIContainer, which
        /// ConfigureAppUIContainer stored in the context.
        /// </summary>
        private bool TryDestroyDocumentUI(AmfProjectDocument projectDocument)
        {
            if (!amfApplications.TryGetValue(projectDocument, out var appContext))
            {
                return false;
            }

            if (appContext.QuoteAppUI == null) 
            {
                return false;
            }

            (appContext.QuoteAppUI as IDisposable)?.Dispose();
            appContext.QuoteAppUI = null;

            appContext.DocumentUIContainer.Dispose();
            appContext.DocumentUIContainer = null;

            return true;
        }

        #endregion

        #region Container configuration

        /// <summary>
        /// Each document gets its own child of the module's container. The document and this
        /// manager, under both configuration-provider interfaces, are registered as instances, so
        /// services resolved there see this document and call back into this manager.
        /// </summary>
        private void SetupAppContainer(AmfAppContext appContext)
        {
            appContext.AppContainer = amfModuleComponent.ComponentContainer.CreateChildContainer();
            appContext.AppContainer.Configure(config =>
            {
                config.RegisterInstance(appContext.ProjectDocument);
                config.RegisterInstance<IAmfAppConfigurationProvider>(this);
                config.RegisterInstance<IAmfAppUIConfigurationProvider>(this);
                config.RegisterType<IXLibSdkAdapterFactory, XLibSdkAdapterFactory>();
                config.RegisterType<IMessenger, GalaSoftMessenger>();
                config.RegisterType<IAmfManufacturerListProvider, AmfManufacturerListProvider>();
                config.RegisterType<IAmfQuoteService, AmfQuoteService>();
            });
        }

        /// <summary>
        /// The cast throws InvalidCastException for any context that is not an AmfAppContext. The
        /// container is kept in the context so TryDestroyDocument can dispose it.
        /// </summary>
        void IAmfAppConfigurationProvider.ConfigureAppContainer(IDIContainer container, object context)
        {
            var appContext = (AmfAppContext)context;
            appContext.DocumentContainer = container;

            container.Configure(config =>
            {
                config.RegisterType<IAmfDesignDataProvider, AmfDesignDataProvider>();
                config.RegisterType<IAmfDfmValidator, AmfDfmValidator>();
            });
        }

        /// <summary>
        /// Keeps the UI container in the context for TryDestroyDocumentUI. The cast of
        /// hostingProvider throws if the provider does not implement IUIComponentHostingProviderEx.
        /// </summary>
        void IAmfAppUIConfigurationProvider.ConfigureAppUIContainer(IDIContainer container, object context)
        {
            var appContext = (AmfAppContext)context;
            appContext.DocumentUIContainer = container;

            ((IUIComponentHostingProviderEx)hostingProvider).SetupUIServices(container);

            container.Configure(config =>
            {
                config.RegisterType<IAmfDfmViolationVisualizer, AmfDfmViolationVisualizer>();
                config.RegisterType<IAmfAppUICommandsProvider, AmfAppUICommandsProvider2>();
            });
        }

        #endregion

    }
}
