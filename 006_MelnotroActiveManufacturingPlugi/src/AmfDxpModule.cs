// Written for this part: the plug-in's server module, which CSharpPlugin.PluginFactory hands to the host
// (no file held it). Worked out from its callers: ProjectProvider (NotificationEvent), AmfDesignDataProvider,
// AmfDfmValidator and AmfDfmViolationVisualizer (Client, Dispatcher, SynchronizationContext),
// ActiveManufacturingModuleComponent (the module's container root) and the neighbouring plug-ins' modules.
namespace Melnotro.ActiveManufacturing.Plugin
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Threading;

    using DXP;

    using Melnotro.ActiveManufacturing.Plugin.Components;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
    using Melnotro.Infrastructure.Composition;

    /// <summary>
    /// The DXP server module of the Active Manufacturing panel: owns the module component (its container,
    /// the app manager and the panel hosting provider), passes the host's notifications on and shows the
    /// quote panel on its command.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class AmfDxpModule : ServerModule
    {
        public const string ServerModuleName = "ActiveManufacturing";

        public const string ShowPanelCommand = "ShowAmfPanel";

        /// <summary>
        /// The quote panel's name: 002's AmfAppUIComponent.QuotePanelName, which cannot be read where the UI
        /// component's WPF base cannot be loaded.
        /// </summary>
        public const string PanelName = "AmfPanel";

        /// <summary>
        /// The module component's container; null when the component could not be made.
        /// </summary>
        private IDIContainer moduleContainer;

        public AmfDxpModule(IClient client) : base(client, ServerModuleName)
        {
            Client = client;
            // The module is made on the host's UI thread: host calls are marshalled back to it.
            Dispatcher = Dispatcher.CurrentDispatcher;
            SynchronizationContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();

            try
            {
                CreateModuleComponent();
            }
            catch (Exception exception)
            {
                // Reported to the host rather than thrown, so the module still loads without its panel.
                GlobalVars.Client.HandleException(exception.ToString());
            }
        }

        /// <summary>
        /// Made in a method of its own, so that a component class that cannot be loaded (its WPF base needs
        /// PresentationFramework) fails the call, which the constructor catches, not the constructor itself.
        /// </summary>
        private void CreateModuleComponent()
        {
            moduleContainer = new ActiveManufacturingModuleComponent(this).ComponentContainer;
        }

        /// <summary>
        /// The host's client.
        /// </summary>
        public IClient Client { get; }

        /// <summary>
        /// The host UI thread's dispatcher.
        /// </summary>
        public Dispatcher Dispatcher { get; }

        /// <summary>
        /// The host UI thread's synchronization context.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; }

        /// <summary>
        /// Raised for every notification the host sends to the module.
        /// </summary>
        public event EventHandler<DxpNotificationEventArgs> NotificationEvent;

        protected override void InitializeCommands()
        {
            CommandLauncher.RegisterCommand(ShowPanelCommand, ShowPanel);
        }

        private void ShowPanel(IServerDocumentView argContext, ref string argParameters)
        {
            var guiManager = IClientHelper.GetGUIManager(GlobalVars.Client);
            if (guiManager != null && !guiManager.GetPanelIsVisibleInAnyForm(PanelName))
            {
                guiManager.SetPanelVisibleInCurrentForm(PanelName, true);
            }
        }

        protected override IServerDocument NewDocumentInstance(string kind, string fileName)
        {
            // The module opens no documents of its own.
            return null;
        }

        protected override IServerView CreateServerViewImpl(string argName)
        {
            if (argName != PanelName)
            {
                return null;
            }

            if (moduleContainer == null)
            {
                throw new InvalidOperationException("The Active Manufacturing module did not start");
            }

            return GetPanelView();
        }

        private IServerView GetPanelView()
        {
            return ((DxpUiComponentHostingProvider)moduleContainer.Resolve<IAmfAppUIHostingProvider>()).PanelView;
        }

        protected override void ReceiveNotificationImpl(INotification argNotification)
        {
            base.ReceiveNotificationImpl(argNotification);

            if (argNotification != null)
            {
                NotificationEvent?.Invoke(this, new DxpNotificationEventArgs(argNotification));
            }
        }
    }
}
