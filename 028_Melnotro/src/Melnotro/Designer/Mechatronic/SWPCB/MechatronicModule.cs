/*
 * Hosts the Mechatronic collaboration module as a server module inside the client application and
 * wires it to a composed set of platform services. The constructor builds a composition container
 * from the module's sibling assemblies, fills the imported service fields on this instance, then
 * initializes licensing, hosting and UI and sets which design changes arriving from the MCAD side
 * may be applied. Commands registered with the client go through one wrapper that reports
 * exceptions in a dialog, and most command handlers delegate to the licensing service. Document
 * notifications keep the project service's current document in step, and idle time releases unused
 * COM wrappers and polls online licensing.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Platform;
using DXP;
using Thread = System.Threading.Thread;

namespace Melnotro.Designer.Mechatronic.SWPCB
{
    /// <summary>
    /// AutoDispatch exposes a late-bound dispatch interface to COM callers; the DispId attributes
    /// below pin the dispatch ids of the license-manager methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class MechatronicModule : ServerModule, ISWLicenseManager
    {
        /// <summary>
        /// Both ids are passed together to the licensing service in the constructor.
        /// </summary>
        private const int SWLicensingADProductId = 169;
        private const int SWLicensingADItemId = 169;
        private const string ServerName = "Mechatronic";

        /// <summary>
        /// Every imported field stays null until SatisfyImportsOnce runs in the constructor, so
        /// nothing may use these services before that call.
        /// </summary>
        [Import]
        private IPlatformLicensingService licenseService = null;

        [Import]
        private IPlatformHostingService hostingService = null;

        [Import]
        private IHostingEnvironmentService hostingEnv = null;

        [Import]
        private IFlavor flavor = null;
        
        [Import]
        private IAdUiService melnotroDesignerUiService = null;

        [Import]
        private IProjectService projectService = null;

        [Import]
        private IUiService uiService = null;
         
        [Import]
        private IComponentCompositionService componentCompositionService = null;

        [Import]
        private IUserActionsService userActionsService = null;

        public MechatronicModule(IClient client)
            : base(client, ServerName)
        {
            //There's a set of added module tests that need COM, and the App doesn't support that by default, so we need this.
            // A runtime without COM interop (Mono) has no eager cleanup to turn off.
            try { Thread.CurrentThread.DisableComObjectEagerCleanup(); } catch (PlatformNotSupportedException) { }

            // These are set before composition, so any composed part that reads the shared
            // platform strings while it is being built sees these values.
            PlatformStrings.PlatformName = "SOLIDWORKS";
            PlatformStrings.ProductName = "Collaboration";

            // Composition must come before the Initialize calls below, because those calls go
            // through fields that SatisfyImportsOnce fills in.
            var serviceProvider = Compose();
            serviceProvider.SatisfyImportsOnce(this);

            licenseService.Initialize(SWLicensingADProductId, SWLicensingADItemId);
            hostingService.Initialize(this);
            melnotroDesignerUiService.Initialize(null);
            uiService.Initialize(HostingApplicationType.Documents);
            SetDesignChangesPolicies();
        }

        private void SetDesignChangesPolicies()
        {
            // The policy comes from the composition service, so the flags and rules set here act
            // on the shared policy instance the resolver hands out.
            var designChangesPolicy = componentCompositionService.Resolve<IDesignChangesPolicy>();
            designChangesPolicy.DetectComponentTypeFootprintChange = false;
            designChangesPolicy.DetectComponentTypeFree3DModelChange = true;
            designChangesPolicy.DetectComponentTypePropertiesChanges = false;
            designChangesPolicy.DetectCopperChanges = false;
            designChangesPolicy.DetectBoardColorChange = false;
            designChangesPolicy.DetectBoardThicknessChange = false;
            designChangesPolicy.DetectComponentLockedStateChange = true;

            // Document-level add, delete and update changes stay allowed, while the component,
            // shape, variant and parameter changes below are disabled.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Add, DataChangeObjectType.Document, true);
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Delete, DataChangeObjectType.Document, true);
            // Allow BOM changes.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Update, DataChangeObjectType.Document, true);

            // Supress adding components from MCAD side as it's not supported.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Add, DataChangeObjectType.Component, false);
            // Each disabled change type is paired with a description, which gives a reason for a
            // change that is refused.
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Add, DataChangeObjectType.Component,
                "Cannot apply component add change originated from MCAD side.");

            // Supress component deleting from MCAD side as it's not supported.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Delete, DataChangeObjectType.Component, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Delete, DataChangeObjectType.Component,
                "Cannot apply component removal change originated from MCAD side.");

            // Suppress shape changes for components as it's not correctly implemented.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Modify, DataChangeObjectType.ComponentTypeShape, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Modify, DataChangeObjectType.ComponentTypeShape,
                "Cannot apply component type shape change originated from MCAD side.");

            // Suppress board parameters/variant changes from MCAD side.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Add, DataChangeObjectType.VariantUnit, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Add, DataChangeObjectType.VariantUnit,
                "Cannot apply variant changes originated from MCAD side.");
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Delete, DataChangeObjectType.VariantUnit, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Delete, DataChangeObjectType.VariantUnit,
                "Cannot apply variant changes originated from MCAD side.");
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Add, DataChangeObjectType.Parameter, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Add, DataChangeObjectType.Parameter,
                "Cannot apply variant changes originated from MCAD side.");
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Delete, DataChangeObjectType.Parameter, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Delete, DataChangeObjectType.Parameter,
                "Cannot apply variant changes originated from MCAD side.");
        }

        private IComponentCompositionService Compose()
        {
            // The catalog gathers exports from six assemblies that must sit in the same directory
            // as this module's assembly.
            var catalog = new AggregateCatalog();
            var corePath = AssemblyDirectory;
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.Core.dll")));
            // The core's server services (notifications, server settings) are built in Core.Server.Net.dll (055).
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.Core.Server.Net.dll")));
            // The portal endpoints the server connection signs in through (Core.Windows).
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.Core.Windows.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.Platform.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.HostingSW.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(corePath, "Melnotro.Designer.Mechatronic.SWPCB.dll")));
            // The second argument makes the container thread-safe.
            var container = new CompositionContainer(catalog, true);
            // The container is exported as itself, both as ExportProvider and as
            // CompositionContainer, so composed parts can import it and resolve further exports.
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue(container);
            // The returned composition service is kept by the constructor only long enough to
            // satisfy this module's imports; later resolves go through the imported
            // componentCompositionService field.
            var serviceProvider = container.GetExportedValue<IComponentCompositionService>();

            return serviceProvider;
        }

        private static string AssemblyDirectory
        {
            get
            {
                // CodeBase is a URI rather than a file path, so it is parsed and its escaped path
                // unescaped (for example %20 becomes a space) before the directory is taken.
                string location = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(location);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        /// <summary>
        /// Default state for commands registered without their own state procedure: enabled and
        /// visible, leaving the checked state, caption and image as the caller passed them.
        /// </summary>
        private void CommonGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            enabled = true;
            visible = true;
        }

        /// <summary>
        /// Registers a command with the client's launcher, wrapping both the handler and the state
        /// procedure so exceptions are shown to the user before being rethrown.
        /// </summary>
        private void RegisterCommand(string commandName, CommandProc commandProc, GetStateProc getStateProc = null)
        {
            ((DXP.CommandLauncher) CommandLauncher).RegisterCommand(commandName,
                delegate(IServerDocumentView view, ref string parameters)
                {
                    // In test mode the handler runs unwrapped so exceptions reach the caller
                    // without a modal dialog blocking the run.
                    if (hostingEnv.InTestMode())
                    {
                        commandProc(view, ref parameters);
                    }
                    else
                    {
                        try
                        {
                            commandProc(view, ref parameters);
                        }
                        catch (Exception e)
                        {
                            // The dialog shows the full exception text, and the rethrow still lets
                            // the launcher see the failure.
                            MessageBox.Show(e.ToString(), "EDMD Collaboration Module Invoke command Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            throw;
                        }
                    }
                }, delegate(IServerDocumentView argContext,
                    ref string argParameters,
                    ref bool enabled,
                    ref bool isChecked,
                    ref bool visible,
                    ref string caption,
                    ref string imageFile)
                {
                    try
                    {
                        // A null state procedure falls back to the common one, so the command is
                        // always enabled and visible.
                        if (getStateProc == null)
                        {
                            CommonGetStateProc(argContext, ref argParameters, ref enabled, ref isChecked,
                                ref visible, ref caption, ref imageFile);
                        }
                        else
                            getStateProc.Invoke(argContext, ref argParameters, ref enabled, ref isChecked,
                                ref visible, ref caption, ref imageFile);
                    }
                    catch (Exception e)
                    {
                        // This wrapper does not check test mode, so a failing state procedure
                        // shows a dialog even during tests.
                        MessageBox.Show(e.ToString(), "EDMD Collaboration Module Get state command Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                });
        }

        protected override void ApplicationIdleImpl()
        {
            // Eager COM cleanup is turned off in the constructor, so unused runtime-callable
            // wrappers are released here when the application goes idle.
            if (Marshal.AreComObjectsAvailableForCleanup())
            {
                Marshal.CleanupUnusedObjectsInCurrentContext();
            }

            // Online licensing is polled only when enabled; the service can ask for shutdown
            // through its out flag, which ends the session through Quit.
            if (licenseService.OnlineIsEnabled())
            {
                bool shouldClose;
                licenseService.OnIdle(out shouldClose);
                if (shouldClose)
                    Quit();
            }
        }

        protected override void InitializeCommands()
        {
            // Commands registered without a state procedure, such as this one, ShowLicenseInfo and
            // AutoCommand, are always enabled and visible.
            RegisterCommand("ShowMechatronicCollaborationWindow", ShowMechatronicCollaborationWindow);
            RegisterCommand("ShowLicenseInfo", ShowLicenseInfo);
            RegisterCommand("ActivateLicense", ActivateLicense, ActivateLicenseGetStateProc);
            RegisterCommand("DeactivateLicense", DeactivateLicense, DeactivateLicenseGetStateProc);
            RegisterCommand("RunSNLWizard", RunSNLWizard, RunSNLWizardLicenseGetStateProc);
            RegisterCommand("TakeLicenseOffline", TakeLicenseOffline, TakeLicenseOfflineGetStateProc);
            RegisterCommand("Logout", Logout, LogoutGetStateProc);
            RegisterCommand("AutoCommand", AutoCommand);
        }

        private void AutoCommand(IServerDocumentView argContext, ref string argParameters)
        {
            // The parameter string is replaced by the processing result, so the caller reads its
            // answer from the same ref argument it passed in.
            argParameters = new AutoCommands(argParameters, userActionsService).Process();
        }

        protected override void RegisterOptionsPages()
        {
            RegisterOptionsPageCreator("General", CreateOptionsPage);
        }

        private IOptionsPage CreateOptionsPage()
        {
            // The form's own imports are satisfied from the composition service before it is
            // wrapped as an options page.
            var result = new AdOptionsForm();
            componentCompositionService.SatisfyImportsOnce(result);
            return new OptionsPage(result);
        }

        #region interface implementation

        /// <summary>
        /// Forwards the caller's product and item ids to the licensing service, re-initializing it
        /// with values other than the constructor's.
        /// </summary>
        [DispId(4309)]
        public void Initialaize(int argProductId, int argItemId)
        {
            licenseService.Initialize(argProductId, argItemId);
        }

        [DispId(4310)]
        public string GetSWSecWrapFileName()
        {
            return licenseService.GetSWSecWrapFileName();
        }

        [DispId(4311)]
        public bool CheckOut()
        {
            return licenseService.CheckOut();
        }
        #endregion

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            // Reports support for the SWLicenseManager service name in addition to what the base
            // module supports, matching the ISWLicenseManager members this class exposes.
            return base.SupportsServiceImpl(argServiceName) || argServiceName == "SWLicenseManager";
        }

        [DispId(4362)]
        public string GetSerialNumber()
        {
            return licenseService.GetSerialNumber();
        }

        [DispId(4363)]
        public bool IsLicenseValid()
        {
            return licenseService.IsLicenseValid();
        }

        #region command handling

        private void ShowMechatronicCollaborationWindow(IServerDocumentView view, ref string parameters)
        {
            melnotroDesignerUiService.ShowCollaborationUi();
        }

        private void ActivateLicense(IServerDocumentView view, ref string parameters)
        {
            licenseService.RunActivationWizard();
            // Under the Bridge flavor the client's security manager is asked to refresh its
            // license information after the wizard, so the host sees the changed license state.
            if (flavor.Flavor == PlatformFlavor.Bridge)
                IClientHelper.GetSecurityManager(GlobalVars.Client).RefreshLicenseInformation();
        }

        private void ActivateLicenseGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            // Visibility follows the enabled flag, so the command is hidden rather than greyed out
            // when activation does not apply; the other state procedures below do the same.
            enabled = licenseService.IsShowActivate();
            visible = enabled;
        }

        private void DeactivateLicense(IServerDocumentView view, ref string parameters)
        {
            licenseService.RunDeactivationWizard();
            if (flavor.Flavor == PlatformFlavor.Bridge)
                IClientHelper.GetSecurityManager(GlobalVars.Client).RefreshLicenseInformation();
        }

        private void DeactivateLicenseGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            enabled = licenseService.IsShowDeactivate();
            visible = enabled;
        }

        private void RunSNLWizard(IServerDocumentView view, ref string parameters)
        {
            licenseService.RunSNLWizard();
        }

        private void RunSNLWizardLicenseGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            enabled = licenseService.IsShowSNLManager();
            visible = enabled;
        }

        private void TakeLicenseOffline(IServerDocumentView view, ref string parameters)
        {
            // Toggles the license: an offline license is brought online, otherwise it is taken
            // offline; a failed switch shows an error dialog instead of throwing.
            if (licenseService.OnlineIsOffline())
            {
                if (!licenseService.OfflineToOnline())
                {
                    MessageBox.Show("Failed to put License Online", string.Empty, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                if (!licenseService.OnlineToOffline())
                {
                    MessageBox.Show("Failed to take License Offline", string.Empty, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
        }

        private void TakeLicenseOfflineGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            // When taking the license offline does not apply, both menu entries are hidden
            // regardless of the parameter.
            if (!licenseService.IsShowTakeLicenseOffline())
            {
                enabled = false;
                visible = false;
            }
            else
            {
                // The parameter tells which of two menu entries is asking, and exactly one is
                // shown: with the license online, "Checked" yields false and is hidden while
                // "Unchecked" yields true and is shown, and the reverse holds when it is offline.
                if (argParameters == "Checked")
                {
                    enabled = licenseService.OnlineIsOffline();
                }
                else if (argParameters == "Unchecked")
                {
                    enabled = !licenseService.OnlineIsOffline();
                }
                else
                    enabled = false;

                visible = enabled;
            }
        }

        private void Logout(IServerDocumentView view, ref string parameters)
        {
            // A successful logoff ends the session; a failed one leaves the application running
            // and shows an error.
            if (licenseService.OnlineLogoff())
            {
                Quit();
            }
            else
            {
                MessageBox.Show("Logoff failed", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LogoutGetStateProc(IServerDocumentView argContext,
            ref string argParameters,
            ref bool enabled,
            ref bool isChecked,
            ref bool visible,
            ref string caption,
            ref string imageFile)
        {
            enabled = licenseService.IsShowLogoff();
            visible = enabled;
        }

        private void ShowLicenseInfo(IServerDocumentView view, ref string parameters)
        {
            licenseService.ShowLicenseInfo();
        }

        #endregion //command handling

        #region override base class methods

        protected override IServerDocument NewDocumentInstance(string kind, string fileName)
        {
            // Returns null for every document kind and file name, so this module supplies no
            // document instances of its own.
            return null;
        }

        private void DebugOutputNotification(INotification notification)
        {
            if (notification.GetNotificationType() == INotificationHelper.DocumentType)
            {
            }
            else if (notification.GetNotificationType() == INotificationHelper.DocumentFormType)
            {
            }
            else if (notification.GetNotificationType() == INotificationHelper.ViewType)
            {
            }
        }

        public void Quit()
        {
            // SendMessage takes its parameters by reference, so a local variable is needed even
            // though the value is not read afterwards.
            string unused = string.Empty;
            // If the client does not implement IProcessLauncher, the null-conditional call skips
            // the message and Quit does nothing.
            var processLauncher = GlobalVars.Client as IProcessLauncher;
            processLauncher?.SendMessage(@"Client:QuitFromEDAClient", ref unused, null);
        }

        protected override void ReceiveNotificationImpl(INotification notification)
        {
            // A null notification returns before the base class sees it and before the finally
            // block, which would otherwise test it for being a COM object.
            if (notification == null)
                return;

            base.ReceiveNotificationImpl(notification);

            IDataForDocumentNotification dataForDocumentNotification = null;
            IServerDocument document = null;
            // The early returns inside this try still pass through the finally block, so every COM
            // reference obtained here is released on each path.
            try
            {
            int notificationCode = notification.GetNotificationCode();
            var notificationType = notification.GetNotificationType();
            if (notificationType == INotificationHelper.DocumentType)
            {
                dataForDocumentNotification =
                    notification.GetNotificationData() as IDataForDocumentNotification;
                if (dataForDocumentNotification == null)
                {
                    return;
                }

                document = dataForDocumentNotification.GetServerDocument();
                if (document == null)
                {
                    return;
                }
                
                switch (notificationCode)
                {
                    // Opening, activating or building a document makes its file name the project
                    // service's current document, and closing one clears it with an empty string.
                    case DocumentNotificationHelper.Opened:
                    case DocumentNotificationHelper.Activated:
                    case DocumentNotificationHelper.Built:
                        projectService.SetCurrentDocument(document.GetFileName());                        
                        break;
                    case DocumentNotificationHelper.Closed:
                        projectService.SetCurrentDocument("");
                        break;
                    case DocumentNotificationHelper.ProjectFocusedDocumentChanged:
                        //A new document has been activated, therefore the document might not be from the same project.

                        var clnt = GlobalVars.Client;
                        // If the workspace is null, project stays null and the check below skips
                        // the update.
                        var dxpWorkSpace = clnt.GetDXPWorkspace();
                        var project = dxpWorkSpace?.DM_GetProjectFromPath(document.GetFileName());
                        var focusedDocument = dxpWorkSpace?.DM_FocusedDocument();

                        //Only set the current document when the focusedDocument is from this project.
                        // This eliminates cases like set an embedded board inside a project as the current document
                        if (project != null && focusedDocument?.DM_Project() == project)
                        {
                            // Only a focused document of kind PWPCB, compared without regard to
                            // case, becomes the current document, and its full path is used rather
                            // than the notifying document's file name.
                            if (focusedDocument.DM_DocumentKind().Equals("PWPCB", StringComparison.OrdinalIgnoreCase))
                                projectService.SetCurrentDocument(focusedDocument.DM_FullPath());
                        }

                        break;
                }
            }
            else if (notificationType == INotificationHelper.ViewType)
            {
                // check the license in and terminate licensing on quit
                if (notificationCode == ViewNotificationHelper.Quit)
                {
                    // On quit the license is checked in only when online licensing is disabled,
                    // and licensing is terminated in either case.
                    if(!licenseService.OnlineIsEnabled())
                        licenseService.CheckIn();
                    licenseService.Terminate();
                }
            }
        }
            finally
            {
                // The document, its notification data and the notification itself are released
                // only when they are COM objects, so managed implementations pass through
                // untouched.
                if (document != null && Marshal.IsComObject(document))
                    Marshal.ReleaseComObject(document);
                if (dataForDocumentNotification != null && Marshal.IsComObject(dataForDocumentNotification))
                    Marshal.ReleaseComObject(dataForDocumentNotification);
                if (Marshal.IsComObject(notification))
                    Marshal.ReleaseComObject(notification);
            }
        }
        #endregion //override base class methods
    }
}
