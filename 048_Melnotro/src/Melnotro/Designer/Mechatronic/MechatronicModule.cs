// The ECAD collaboration panel's host module, which 020's CSharpPlugin.PluginFactory creates with the host's client. Declared
// nowhere; written from its callers (the factory; 048's RemoteActions reads MainViewModel, starts and awaits ModelInitTask)
// and as 028's module composes: a MEF container over the module folder's assemblies (048, 022, 055, Core.Windows with the
// portal endpoints, 024), exported as ExportProvider and CompositionContainer. The panel is made when the host first asks
// for it: 024's panel form and view (the panel id of the older module's) holding the WPF view of MainViewModel.
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Melnotro.CollaborationPanel.Business.AutoTest;
using Melnotro.CollaborationPanel.Business.SystemServices;
using Melnotro.CollaborationPanel.Business.ViewModels;
using Melnotro.CollaborationPanel.Common;
using Melnotro.Designer.Mechatronic.CoDesignerPanel.AD.UI;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Platform;
using DXP;
using Microsoft.Win32;

namespace Melnotro.Designer.Mechatronic
{
    public class MechatronicModule : ServerModule
    {
        private const string ServerName = "Mechatronic";
        private const string PanelName = "MechatronicCollaboration";

        [Import]
        private IPlatformHostingService hostingService = null;

        [Import]
        private IComponentCompositionService componentCompositionService = null;

        [Import]
        private IProjectManagerService projectManagerService = null;

        public MechatronicModule(IClient client)
            : base(client, ServerName)
        {
            Compose().SatisfyImportsOnce(this);
            hostingService.Initialize(this);
            // The panel's model is made once, by the first that needs it: the panel, or the test driver (which starts it).
            ModelInitTask = new Task(InitializeModel);
            StartRemoteActionsServerIfAvailable();
        }

        /// <summary>The panel's root view model; null until ModelInitTask has run.</summary>
        public MainViewModel MainViewModel { get; private set; }

        public Task ModelInitTask { get; }

        private void InitializeModel()
        {
            MainViewModel = componentCompositionService.Resolve<MainViewModel>();
            MainViewModel.Initialize();
        }

        private IComponentCompositionService Compose()
        {
            var catalog = new AggregateCatalog();
            var folder = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            foreach (var file in new[] { "Melnotro.CollaborationPanel.Business.dll", "Melnotro.Designer.Mechatronic.Core.dll",
                         "Melnotro.Designer.Mechatronic.Core.Server.Net.dll", "Melnotro.Designer.Mechatronic.Core.Windows.dll",
                         "Melnotro.Designer.Mechatronic.Platform.dll" })
                catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(folder, file)));
            var container = new CompositionContainer(catalog, true);
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue(container);
            return container.GetExportedValue<IComponentCompositionService>();
        }

        /// <summary>On a test machine (its registry value holds the address) the test driver's server is started.</summary>
        private void StartRemoteActionsServerIfAvailable()
        {
            string address = Registry.GetValue(RemoteActions.IsMCADTestsMachineKey, null, null)?.ToString();
            if (!string.IsNullOrEmpty(address))
                new RemoteActions(componentCompositionService, this).StartRemoteServer(address);
        }

        protected override void InitializeCommands()
        {
            CommandLauncher.RegisterCommand("ShowMechatronicCollaborationWindow", ShowMechatronicCollaborationWindow);
        }

        private void ShowMechatronicCollaborationWindow(IServerDocumentView view, ref string parameters)
        {
            IClientHelper.GetGUIManager(GlobalVars.Client).SetPanelVisibleInCurrentForm(PanelName, true);
        }

        protected override IServerView CreateServerViewImpl(string name)
        {
            if (name != PanelName)
                return null;
            if (ModelInitTask.Status == TaskStatus.Created)
                ModelInitTask.RunSynchronously();
            ModelInitTask.Wait();
            return CreatePanel();
        }

        private IServerView CreatePanel()
        {
            var form = new PanelForm();
            form.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = new MainView { DataContext = MainViewModel } });
            return new UiPanelView(form, "MCAD CoDesigner");
        }

        protected override IServerDocument NewDocumentInstance(string kind, string fileName)
        {
            return null;
        }

        protected override void ReceiveNotificationImpl(INotification notification)
        {
            if (notification == null)
                return;
            base.ReceiveNotificationImpl(notification);
            (projectManagerService as ProjectManagerService)?.ProcessNotification(notification);
        }
    }
}
