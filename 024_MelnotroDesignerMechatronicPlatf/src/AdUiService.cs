/*
 * Builds the mechatronic collaboration panel and registers it with the host application.
 * Initialize first gives UiFactory the composition service. When the client product reports the
 * "WpfUi" feature, it then tries to resolve a WPF views factory. Last, it builds a PanelForm that
 * holds the collaboration control, wraps the form in a UiPanelView, and adds that view to both the
 * hosting module and the global client. ShowCollaborationUi depends on Initialize having run
 * first, because it uses the panel view created there.
 */
namespace Melnotro.Designer.Mechatronic.Platform
{
    using System;
    using System.ComponentModel.Composition;
    using System.Reflection;
    using System.Windows.Forms;
    using Composition;
    using Contracts;
    using Contracts.Composition;
    using Contracts.Sdk;
    using DXP;

    [Export(typeof (IAdUiService))]
    internal class AdUiService : IAdUiService
    {
        /// <summary>
        /// These imports are filled in by MEF composition after construction, and Initialize needs
        /// all of them to be set.
        /// </summary>
        [Import] private IPlatformHostingService hostingService = null;
        [Import] private IUiFactory uiFactory = null;
        [Import] private IComponentCompositionService componentCompositionService = null;
        [Import] private IApplicationSpecificServiceFactory applicationSpecificServiceFactory = null;
        private UiPanelView panelView;
        private PanelForm panelForm;
        /// <summary>
        /// Becomes true only when the feature is enabled and a WPF views factory was resolved; it
        /// chooses which control CreateCollaborationUiControl builds.
        /// </summary>
        private bool useWpfUI = false;
        private IUiViewsFactory wpfViewsFactory = null; 

        public void Initialize(Object parentControl)
        {
            // Set before any UI is created, so the factory's static composition hook is ready when
            // the collaboration control is built.
            UiFactory.ComponentCompositionServiceInstance = this.componentCompositionService;
            Application.EnableVisualStyles();
            // If the feature is off or loading fails, useWpfUI stays false and the classic control
            // is used.
            if (IClientHelper.ProductInfo(GlobalVars.Client).SupportsUIFeature("WpfUi", false))
                useWpfUI = TryLoadPlatformWpfViews();
            this.InitializePanel(parentControl);
        }

        public void ShowCollaborationUi()
        {
            // panelView is null until InitializePanel runs, so this call needs Initialize to have
            // completed first.
            this.panelView.IsVisible = true;
        }

        
        private Control CreateCollaborationUiControl()
        {
            var configuration = new CollaborationUiConfiguration
            {
                HostApplication = HostingApplicationType.Ad,
                RepositoryDomain = RepositoryDomain.Mechanical
            };
            // The WPF path casts to the concrete UiFactory to reach CreateCollaborationUiEx and
            // hands it the resolved views factory; otherwise the interface method builds the
            // control.
            var result = useWpfUI ? (Control)((UiFactory)uiFactory).CreateCollaborationUiEx(configuration, wpfViewsFactory, false) : (Control)uiFactory.CreateCollaborationUi(configuration);
            result.Dock = DockStyle.Fill;
            return result;
        }

        private void InitializePanel(Object parentControl)
        {
            this.panelForm = new PanelForm();
            Control collabControl = CreateCollaborationUiControl();
            this.panelForm.Controls.Add(collabControl);
            // The form takes the control's back color, so any part the docked control does not
            // cover matches it.
            this.panelForm.BackColor = collabControl.BackColor;
            this.panelView = new UiPanelView(panelForm, PlatformStrings.PlatformName + " PCB " + PlatformStrings.ProductName);

            // The same view is added to both the module and the client.
            this.hostingService.Module.AddServerView(this.panelView);
            GlobalVars.Client.AddServerView(this.panelView);
        }

        private bool TryLoadPlatformWpfViews()
        {
            try
            {
                // TryResolve can yield null when nothing is composed; that null is still passed on
                // to ViewsFactory, and the method then returns false.
                wpfViewsFactory = componentCompositionService.TryResolve<IUiViewsFactory>();
                (this.uiFactory as UiFactory).ViewsFactory = wpfViewsFactory;
                return wpfViewsFactory != null;
            }
            catch(Exception ex)
            {
                // Any error while resolving is shown in a message box and treated as "no WPF UI",
                // so Initialize carries on with the classic control.
                MessageBox.Show(ex.Message, "Exception loading Wpf UI");
                return false;
            }
        }

        private void CreateNewPlatformCommand()
        {
            var hostEnvService = this.applicationSpecificServiceFactory.GetService<IHostingEnvironmentService>(HostingApplicationType.Ad, false);
            hostEnvService.ExecuteApplicationCommand("WorkspaceManager:NewProject", "Dialog=NewFromTemplate");
        }

        private void OpenProjectPlatformCommand()
        {
            var hostEnvService = this.applicationSpecificServiceFactory.GetService<IHostingEnvironmentService>(HostingApplicationType.Ad, false);
            hostEnvService.ExecuteApplicationCommand("WorkspaceManager:OpenObject", "Kind=ManagedProject");
        }
    }
}
