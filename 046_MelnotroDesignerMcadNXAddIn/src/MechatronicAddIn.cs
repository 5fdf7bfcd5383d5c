/*
 * Hosts an add-in inside Siemens NX. NX calls the static Main with a command string. The first
 * accepted call builds the single MechatronicAddIn, whose InitializeAddin composes a MEF container
 * and resolves services into static properties. Later calls dispatch commands to NX macros,
 * document-service actions or the task pane. A static constructor hooks assembly resolution so
 * dependencies load from the add-in's own folder. Initialization order matters: composition
 * precedes every Resolve, logging is configured before the UI, and the hosting service gets the NX
 * session before policies, update checks and the version warning run.
 */
namespace Melnotro.Designer.Mcad.NXAddIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using Melnotro.Designer.Mechatronic;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.Composition;
    using Melnotro.Designer.Mechatronic.NXAddIn.UI;
    using NXOpen;
    using NXOpen.UF;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition.Primitives;
    using System.IO;
    using System.ComponentModel.Composition;
    using System.Runtime.InteropServices;
    using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
    using System.Collections;
    using Melnotro.Designer.Mechatronic.Remoting;
    using Microsoft.Win32;
    using Cursor = System.Windows.Input.Cursor;
    using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
    using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
    using Application = System.Windows.Application;
    using Color = System.Windows.Media.Color;

    /// <summary>
    /// Wraps a raw native window handle so it can be passed where WinForms expects an IWin32Window,
    /// such as a dialog owner.
    /// </summary>
    public class NativeWindowWrapper : System.Windows.Forms.IWin32Window
    {
        private IntPtr hwnd;

        /// <summary>
        /// Widens the int to IntPtr and delegates to the other constructor; the handle is stored as
        /// given, so zero yields a wrapper around IntPtr.Zero.
        /// </summary>
        public NativeWindowWrapper(int handle)
            : this(new IntPtr(handle))
        {
        }

        public NativeWindowWrapper(IntPtr handle)
        {
            this.hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return this.hwnd; }
        }
    }

    /// <summary>
    /// Entry point of the Siemens NX add-in.
    /// </summary>
    public class MechatronicAddIn
    {
        #region Constructors & Destructors
        /// <summary>
        /// Runs once, before the first static member access or instance creation, so failed
        /// assembly loads from then on fall back to ResolveAssembly.
        /// </summary>
        static MechatronicAddIn()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        /// <summary>
        /// Only captures the NX session; an NXException is shown in an NX error box and swallowed,
        /// and this call leaves nxsession unassigned.
        /// </summary>
        public MechatronicAddIn()
        {
            try
            {
                nxsession = NXOpen.Session.GetSession();
                isDisposeCalled = false;
            }
            catch (NXOpen.NXException ex)
            {
                NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXOpen.NXMessageBox.DialogType.Error, ex.Message);
            }
        }
        #endregion

        #region Instance methods

        private void InitializeAddin()
        {
            // Every Resolve below reads this container, so composition has to come first.
            ComponentCompositionService = Compose();

            ErrorHandlingService = ComponentCompositionService.Resolve<IErrorHandlingService>();
            ErrorHandlingService.ConfigureLogging("NXAddin.log");
            // Both strings start with the localized product name and the version of the contracts
            // assembly; the first also carries NX_FULL_VERSION and, in parentheses, the
            // UGII_BASE_DIR value, while the second leaves out the install directory.
            ErrorHandlingService.SetProductInformation(string.Format("{0} {1}, {2} {3} ({4})",
                Properties.LocalizedStrings.CoDesigner,
                typeof(IComponentCompositionService).Assembly.GetName().Version,
                Properties.LocalizedStrings.NX,
                nxsession.GetEnvironmentVariableValue("NX_FULL_VERSION"),
                nxsession.GetEnvironmentVariableValue(UGII_BASE_DIR_EnvVariable)),
                string.Format("{0} {1}, {2} {3}",
                Properties.LocalizedStrings.CoDesigner,
                typeof(IComponentCompositionService).Assembly.GetName().Version,
                Properties.LocalizedStrings.NX,
                nxsession.GetEnvironmentVariableValue("NX_FULL_VERSION")));
            
            // Both calls use ComponentCompositionService and nxsession, so they rely on the
            // constructor and Compose having run.
            InitAnalytics();
            SetupUi();

            HostingService = ComponentCompositionService.Resolve<HostApplication.HostingService>();
            // The hosting service receives the session here; Main later asks it for the active
            // assembly to find the board part.
            HostingService.Initialize(nxsession);
            
            SetDesignChangesPolicies();

            // uiViewsFactory and UiService must be set before CheckForUpdates, which writes
            // MainWindow on the factory; VerifyVersion also uses UiService.
            this.uiViewsFactory = ComponentCompositionService.Resolve<IUiViewsFactory>();
            UiService = ComponentCompositionService.Resolve<IUiService>();
            SettingsService = ComponentCompositionService.Resolve<ISettingsService>();
            
            // The alias is set before the update check is started.
            ComponentCompositionService.Resolve<Melnotro.Designer.Mechatronic.Contracts.Server.IUpdateService>().SetMcadAlias("NX");
            CheckForUpdates();

            VerifyVersion();

            // Runs last, and its exceptions are swallowed, so it cannot abort initialization.
            StartRemoteActionsServerIfAvailable();
        }

        /// <summary>
        /// MCADVersion takes UGII_VERSION as raw text, whereas VerifyVersion parses the same
        /// variable into a number.
        /// </summary>
        private void InitAnalytics()
        {
            AnalitycsService = ComponentCompositionService.Resolve<IAnalyticsService>();
            AnalitycsService.MCADType = Properties.LocalizedStrings.NX;
            AnalitycsService.ProductVersion = typeof(IComponentCompositionService).Assembly.GetName().Version.ToString();
            AnalitycsService.MCADVersion = nxsession.GetEnvironmentVariableValue("UGII_VERSION");
        }

        /// <summary>
        /// Builds a catalog from six named assemblies in the add-in folder, plus a directory
        /// catalog limited to this add-in's DLL name. The composition service is then taken from
        /// the container's exports. A missing named file makes catalog construction throw, and
        /// nothing here catches it.
        /// </summary>
        private IComponentCompositionService Compose()
        {
            AggregateCatalog catalog = new AggregateCatalog
            {
                Catalogs =
                    {
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Contracts.dll")),
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.dll")),
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Server.Net.dll")),
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Windows.dll")),
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Common.dll")),
                        new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll")),
                        new DirectoryCatalog(AssemblyDirectory, "Melnotro.Designer.Mcad.NXAddIn.dll")
                    }
            };

            // Passing true makes the container thread-safe.
            CompositionContainer container = new CompositionContainer(catalog, true);
            // The cast selects ExportProvider as the contract type, so the same container is
            // exported under both its base and its own type.
            container.ComposeExportedValue((ExportProvider)container);
            container.ComposeExportedValue(container);
            return container.GetExportedValue<IComponentCompositionService>();
        }
        
        /// <summary>
        /// PlatformStrings are static and set before the UI service initializes; VerifyVersion
        /// later reads ProductName from them.
        /// </summary>
        private void SetupUi()
        {
            PlatformStrings.PlatformName = "NX";
            PlatformStrings.ProductName = "Melnotro CoDesigner";
            PlatformStrings.FeatureName = "CoDesigner Add-In";
            var uiService = ComponentCompositionService.Resolve<IUiService>();
            uiService.Initialize(HostingApplicationType.Nx);
            // The result is discarded; the call only makes the container create the part now.
            ComponentCompositionService.Resolve<IUiFactoryEx>();

            // taskPaneView is static, so the "launch" command in Main can toggle it on later
            // calls.
            taskPaneView = new TaskpaneView();
            taskPaneView.Initialize();

            taskPane = new Melnotro.Designer.Mechatronic.NXAddIn.MechatronicTaskPane();
            // Imports are satisfied before the pane is added and initialized, so its Initialize
            // can use them.
            ComponentCompositionService.SatisfyImportsOnce(taskPane);
            taskPaneView.AddControl(taskPane);
            taskPane.Initialize();
        }
       
        private void CheckForUpdates()
        {
            // MainWindowHandle is IntPtr.Zero if the process has no main window at this moment.
            this.uiViewsFactory.MainWindow = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
            // The ignored-version setting goes by ref so the update UI can change it, and it is
            // saved at once even when unchanged.
            var updateVersionTolgnore = Properties.Settings.Default.UpdateVersionTolgnore;
            var updateTask = UiService.DownloadUpdateWithUI(ref updateVersionTolgnore);
            Properties.Settings.Default.UpdateVersionTolgnore = updateVersionTolgnore;
            Properties.Settings.Default.Save();
            // The continuation runs when the download task ends; t.Result is read inside
            // ExceptionBarrier, so an exception from a faulted task surfaces within that barrier.
            updateTask.ContinueWith(t =>
            UiService.ExceptionBarrier(() =>
            {
                var result = t.Result;
                if (!string.IsNullOrEmpty(result))
                {
                    // A non-empty result is handed to the shell, which opens it as a file or URL.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo() { UseShellExecute = true, FileName = result });
                }
            }, true));
        }

        /// <summary>
        /// Turns UGII_VERSION into a recommended build and warns when it differs from 1946. ToUpper
        /// then TrimStart('V') strips leading v or V. Trace: "v2206" → 2206, below 2212 → target
        /// 1946, equal → no warning; "V2212" → 2212 → target 2212 → warning; "v2406" → target 2312
        /// → warning. If parsing fails, the target stays null and nothing is shown.
        /// </summary>
        private void VerifyVersion()
        {
            int currentSupportedVersion = 1946;

            int? pluginNXMajorVersionTarget;
            pluginNXMajorVersionTarget = null;

            int nxMajorVersion;
            if (Int32.TryParse(nxsession.GetEnvironmentVariableValue("UGII_VERSION").ToUpper().TrimStart('V'), out nxMajorVersion))
            {
                pluginNXMajorVersionTarget = 1946;
                if (nxMajorVersion >= 2212)
                {
                    if (nxMajorVersion < 2312)
                    {
                        pluginNXMajorVersionTarget = 2212;
                    }
                    else
                    {
                        pluginNXMajorVersionTarget = 2312;
                    }
                }
            }

            if (pluginNXMajorVersionTarget != null && pluginNXMajorVersionTarget != currentSupportedVersion)
            {
                // The current build 1946 is displayed as "19xx" in the message, while the
                // recommended target stays numeric.
                var pluginNXMajorVersionTargetDesignaror = currentSupportedVersion.ToString();
                if (currentSupportedVersion == 1946)
                {
                    pluginNXMajorVersionTargetDesignaror = "19xx";
                }

                var msg = string.Format("You are using Melnotro MCAD CoDesigner for Siemens NX {0} whereas your version of Siemens NX is {1}.{2}{3}It is recommended to download and to install CoDesigner for Siemens NX {4} instead.",
                                        pluginNXMajorVersionTargetDesignaror, nxMajorVersion, Environment.NewLine, Environment.NewLine, pluginNXMajorVersionTarget);
                UiService.ShowWarning(msg, PlatformStrings.ProductName);
            }
        }

        /// <summary>
        /// Sets which design changes are detected; all fixed flags are on except free 3D model
        /// changes. Copper and vias follow user settings read only at initialization.
        /// </summary>
        private void SetDesignChangesPolicies()
        {
            designChangesPolicy = ComponentCompositionService.Resolve<IDesignChangesPolicy>();
            designChangesPolicy.DetectComponentLockedStateChange = true;
            designChangesPolicy.DetectComponentTypeFootprintChange = true;
            designChangesPolicy.DetectComponentTypeFree3DModelChange = false;
            designChangesPolicy.DetectComponentTypePropertiesChanges = true;
            designChangesPolicy.DetectCopperChanges = Properties.Settings.Default.EnableCopperCollaboration;
            designChangesPolicy.DetectViasChanges = Properties.Settings.Default.EnableViasCollaboration;
            designChangesPolicy.DetectComponentAppearanceChanges = true;
            designChangesPolicy.DetectBoardThicknessChange = true;
            designChangesPolicy.DetectBoardColorChange = true;
            designChangesPolicy.DetectBoardOriginChange = true;
            designChangesPolicy.HandleUnrecognizedModelAsFree3dBody = true;

            // Free 3D bodies: insert and model-data changes are disabled with an explanatory text,
            // and data transfer is disabled without one.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Insert, DataChangeObjectType.Free3dBody, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Insert, DataChangeObjectType.Free3dBody, LocalizedStrings.TransferEcadFreeBodyIsNotSupported);

            designChangesPolicy.IsChangeEnableSet(DataChangeType.ModifyModelData, DataChangeObjectType.Free3dBody, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.ModifyModelData, DataChangeObjectType.Free3dBody, LocalizedStrings.TransferEcadFreeBodyIsNotSupported);

            designChangesPolicy.IsChangeEnableSet(DataChangeType.TransferData, DataChangeObjectType.Free3dBody, false);
        }

        /// <summary>
        /// Silently returns unless the argument is an enumerable of WPF Controls. For each of three
        /// names it keeps the controls in whose namescope FindName finds that name. Among those it
        /// keeps only ones that are themselves a Label or Button, and changes just the first. It is
        /// the searching control that is edited, not the element FindName returns.
        /// </summary>
        private void PostInitializeUiControls(object controlCollection)
        {
            var controls = controlCollection as IEnumerable<System.Windows.Controls.Control>;
            if (controls == null)
                return;

            var labelBeta = controls.Where(x => x.FindName("labelBeta") != null).OfType<System.Windows.Controls.Label>().ToArray();
            if (labelBeta.Length > 0)
            {
                labelBeta[0].Visibility = System.Windows.Visibility.Hidden;
                labelBeta[0].Content = string.Empty;
            }

            var button = controls.Where(x => x.FindName("CreateFromRepositoryButton") != null).OfType<System.Windows.Controls.Button>().ToArray();
            if (button.Length > 0)
            {
                button[0].Content = "Open Managed Project";
            }

            var label = controls.Where(x => x.FindName("NonCollaborateProjectMessageLabel") != null).OfType<System.Windows.Controls.Label>().ToArray();
            if (label.Length > 0)
            {
                label[0].Content = "The current project is not linked to a collaborate project in current Vault.";
            }
        }

        private void StartRemoteActionsServerIfAvailable()
        {
            try
            {
                // With a null value name, Registry.GetValue reads the key's default value and
                // returns null when the key is missing; any non-empty value starts the server with
                // that value as its argument.
                var isMCADTestMachine = Registry.GetValue(RemoteActions.IsMCADTestsMachineKey, null, null)?.ToString();
                if (!string.IsNullOrEmpty(isMCADTestMachine))
                {
                    this.remoteActions = new RemoteActions();
                    remoteActions.StartRemoteServer(isMCADTestMachine);
                }
            }
            catch{}
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Only sets the static isDisposeCalled flag; no service, pane or server is released here.
        /// </summary>
        public void Dispose()
        {
            try
            {
                bool isDispose = isDisposeCalled;
                isDisposeCalled = true;
            }
            catch (NXOpen.NXException ex)
            {
                NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXOpen.NXMessageBox.DialogType.Error, ex.StackTrace);
            }
        }

        /// <summary>
        /// NX queries this to decide when to unload the library; AtTermination keeps it loaded
        /// until the session ends, which preserves the static add-in, pane view and services
        /// between Main calls.
        /// </summary>
        public static int GetUnloadOption(string arg)
        {
            return Convert.ToInt32(NXOpen.Session.LibraryUnloadOption.AtTermination);
        }
        #endregion

        #region External access

        /// <summary>
        /// Name of the environment variable whose value goes into the long product-information
        /// string.
        /// </summary>
        public static string UGII_BASE_DIR_EnvVariable { get { return "UGII_BASE_DIR"; } }
        #endregion

        /// <summary>
        /// Both imports declare the same native routine under different entry point names; RunMacro
        /// picks one by process bitness.
        /// </summary>
        [DllImport("libugui.dll", EntryPoint = "?MACRO_playback_from_usertool@@YAXPBD@Z")]
        static extern void MACRO_playback_from_usertool32(string macroFileName);

        [DllImport("libugui.dll", EntryPoint = "?MACRO_playback_from_usertool@@YAXPEBD@Z")]
        static extern void MACRO_playback_from_usertool64(string macroFileName);

        private static TaskpaneView taskPaneView = null;
        private Melnotro.Designer.Mechatronic.NXAddIn.MechatronicTaskPane taskPane = null;
        /// <summary>
        /// Null until the first command other than "enclosure"; Main uses it as the
        /// already-initialized flag.
        /// </summary>
        private static MechatronicAddIn mechatronicAddIn = null;
        private static NXOpen.Session nxsession = null;
        private IDesignChangesPolicy designChangesPolicy = null;
        private IUiViewsFactory uiViewsFactory = null;
        private RemoteActions remoteActions = null;

        /// <summary>
        /// Reset to false by the constructor and set to true by Dispose.
        /// </summary>
        private static bool isDisposeCalled;


        /// <summary>
        /// The static services below are assigned once in InitializeAddin and stay null until Main
        /// has initialized the add-in; static helpers such as DocumentService and AddEnclosure
        /// depend on that.
        /// </summary>
        public static IComponentCompositionService ComponentCompositionService { get; private set; }

        public static ISettingsService SettingsService { get; private set; }

        public static IUiService UiService { get; private set; }

        public static HostApplication.HostingService HostingService { get; private set; }

        public static IAnalyticsService AnalitycsService{ get; private set; }

        public static IErrorHandlingService ErrorHandlingService { get; private set; }

        public static void RunMacro(string lpname)
        {
            // IntPtr.Size is 8 only in a 64-bit process; the @ on lpname is verbatim identifier
            // syntax, so the path passes unchanged.
            if (IntPtr.Size == 8)
            {
                MACRO_playback_from_usertool64(@lpname);
            }
            else
            {
                MACRO_playback_from_usertool32(@lpname);
            }
        }

        /// <summary>
        /// Recomputed on every access. CodeBase is a file URI whose path is escaped, so it is
        /// unescaped first; a folder whose name contains a space, written %20 in the URI, comes
        /// back with the space.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            }
        }


        /// <summary>
        /// Entry point called by NX with the command name in args[0]. It returns 0 when a command
        /// runs or only shows a message, and -1 when a gate refuses. Only NXException is caught
        /// here; other exceptions propagate to NX.
        /// </summary>
        public static int Main(string[] args)
        {
            int retCode = 0;

            try
            {

                // The first call builds and initializes the add-in, except "enclosure", which is
                // refused with -1 until the pane is active; any other first command, including an
                // unknown one, initializes and then continues.
                if (mechatronicAddIn == null)
                {
                    if (args[0] == "enclosure")
                    {
                        NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXMessageBox.DialogType.Information, "Please activate CoDesigner Panel at first");
                        return -1;
                    }
                    else
                    {
                        mechatronicAddIn = new MechatronicAddIn();
                        mechatronicAddIn.InitializeAddin();
                    }
                }

                // Holds the session's work Part, or null when there is none; later compared by
                // UniqueIdentifier with the board part of the active assembly.
                var nxMajorVersion = NXOpen.Session.GetSession()?.Parts?.Work;

                var nxworkBoardPart = HostingService?.ActiveAssembly()?.FindBoardPart();

                // Picks the macro file suffix from the NX major version: 1965 or lower → 1953,
                // 2312 or higher → 2312, anything between → 1973; for example 2212 runs
                // "hole1973.macro".
                var nxMajorVersionAfterInit = NXAddIn.NXCollaboration.AssemblyManager.GetInstance().GetNXMajorVersion;
                int macroVersion = 1973;
                if (nxMajorVersionAfterInit <= 1965)
                {
                    macroVersion = 1953;
                }
                if (nxMajorVersionAfterInit >= 2312)
                {
                    macroVersion = 2312;
                }


                // The six feature commands share a license gate and an active-project check;
                // "launch" and unknown commands skip both.
                if (args[0] == "hole" || args[0] == "cutout" || args[0] == "keepout" || args[0] == "textnote" || args[0] == "enclosure" || args[0] == "foldunfold")
                {
                    if (!DocumentService.CheckLicenseAndShowMessage("Melnotro_AFS_MCAD_SiemensNX"))
                        return -1;

                    if (DocumentService.ActiveProjectContext == null)
                    {
                        UiService.ShowWarning(LocalizedStrings.MessageThereIsNoActivePCB, "");
                        return -1;
                    }

                    // In a PCB project with a multi-region board, every gated command except
                    // "foldunfold" is refused.
                    if (args[0] != "foldunfold" && DocumentService.ActiveProjectContext.Type.Equals("PcbProject") && DocumentService.IsMultiRegionBoardOpened)
                    {
                        var message = LocalizedStrings.MessageRFnotSupported;
                        UiService.ShowWarning(message, "");
                        return -1;
                    }
                }

                // The trailing separator lets file names be appended by plain string
                // concatenation.
                var macroHome = Path.Combine(AssemblyDirectory, @"macros\");
                switch (args[0])
                {
                    case "hole":
                        // Hole, cutout, keepout and textnote require the work part to be the board
                        // part; otherwise an information box is shown and Main still returns 0.
                        if (nxMajorVersion == null || nxMajorVersion.UniqueIdentifier != nxworkBoardPart?.UniqueIdentifier)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivateBoardPartToAddPcbFeature, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageBoardPartIsNotActiveToCreateHole);
                            break;
                        }
                        RunMacro(macroHome + $"hole{macroVersion}.macro");
                        break;
                    case "cutout":
                        if (nxMajorVersion == null || nxMajorVersion.UniqueIdentifier != nxworkBoardPart?.UniqueIdentifier)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivateBoardPartToAddPcbFeature, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageBoardPartIsNotActiveToCreateCutout);
                            break;
                        }
                        RunMacro(macroHome + $"cutout{macroVersion}.macro");
                        break;
                    case "keepout":
                        // Keepout and textnote need an extra license, checked before the work-part
                        // test.
                        if (!DocumentService.CheckLicenseAndShowMessage("Melnotro_AFS_MCAD_Keepout_Room"))
                            return -1;
                        if (nxMajorVersion == null || nxMajorVersion.UniqueIdentifier != nxworkBoardPart?.UniqueIdentifier)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivateBoardPartToAddPcbFeature, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageBoardPartIsNotActiveToCreateKeepout);
                            break;
                        }
                        
                        RunMacro(macroHome + $"keepout{macroVersion}.macro");
                        break;
                    case "textnote":
                        if (!DocumentService.CheckLicenseAndShowMessage("Melnotro_AFS_MCAD_Keepout_Room"))
                            return -1;
                        if (nxMajorVersion == null || nxMajorVersion.UniqueIdentifier != nxworkBoardPart?.UniqueIdentifier)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivateBoardPartToAddPcbFeature, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageBoardPartIsNotActiveToCreateTextnote);
                            break;
                        }
                        RunMacro(macroHome + $"textnote{macroVersion}.macro");
                        break;
                    case "enclosure":
                        // Enclosure and fold/unfold only need some work part, not the board part.
                        if (nxMajorVersion == null)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivatePartToAddEnclosure, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageNoActivePartToAddEnclosure);
                            break;
                        }
                        AddEnclosure();
                        break;
                    case "foldunfold":
                        if (nxMajorVersion == null)
                        {
                            NXOpen.UI.GetUI().NXMessageBox.Show(Properties.LocalizedStrings.MessageTitleActivateBoardPartToAddPcbFeature, NXMessageBox.DialogType.Information, Properties.LocalizedStrings.MessageBoardPartIsNotActiveToFoldUnfold);
                            break;
                        }
                        FoldUnfold(nxMajorVersion);
                        break;
                    case "launch":
                        // "launch" toggles the pane's visibility and does nothing if the view was
                        // never created.
                        if (taskPaneView != null)
                        {
                            if (taskPaneView.Visible)
                            {
                                taskPaneView.Hide();
                                break;
                            }

                            taskPaneView.Show();
                            break;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (NXOpen.NXException ex)
            {
                NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXMessageBox.DialogType.Error, ex.StackTrace);
            }
            return retCode;
        }

        private static NXAddIn.Services.DocumentService documentService = null;

        /// <summary>
        /// Resolved lazily and cached in the static field; this requires
        /// ComponentCompositionService to be set, and the cast throws if the exported
        /// IDocumentService is another type.
        /// </summary>
        private static NXAddIn.Services.DocumentService DocumentService
        {
            get
            {
                if (documentService == null)
                {
                    documentService = (NXAddIn.Services.DocumentService)ComponentCompositionService.Resolve<IDocumentService>();
                }
                return documentService;
            }
        }

        /// <summary>
        /// The log is cleared first so the check afterwards sees only this command's warnings. If
        /// any exist, the default error UI shows short and detailed reports and the log is cleared
        /// again. Otherwise board-object selection is requested with null.
        /// </summary>
        private static void AddEnclosure()
        {
            if (DocumentService == null)
            {
                return;
            }

            ErrorHandlingService.ClearLog();

            DocumentService.AddEnclosureCommandExecute(false);
            AnalitycsService.TrackEvent("CoDesigner.MCAD.Command.Enclosure");

            if ( ErrorHandlingService.WarningsAndErrors.Any())
            {
                UiService.ShowDefaultErrorUi(ErrorHandlingService.CreateShortReport(), ErrorHandlingService.CreateDetailReport(), false);
                ErrorHandlingService.ClearLog();
            }
            else
            {
                DocumentService.RaiseRequestBoardObjectSelection(null);
            }
        }

        /// <summary>
        /// Toggles folding only when the work part is the same object as the active project's
        /// assembly; the documentService field is read directly because the getter call just before
        /// has filled it.
        /// </summary>
        private static void FoldUnfold(Part workPart)
        {
            if (DocumentService == null)
            {
                return;
            }

            ErrorHandlingService.ClearLog();

            if ( documentService?.ActiveProjectContext?.ProjectAssembly != workPart)
            {
                NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXMessageBox.DialogType.Information, Properties.LocalizedStrings.FoldUnfoldRootAssembly);
                return;
            }


            var workingAssembly = workPart.ComponentAssembly.RootComponent;

            if (workingAssembly == null)
            {
                NXOpen.UI.GetUI().NXMessageBox.Show("Message", NXMessageBox.DialogType.Information, Properties.LocalizedStrings.FoldUnfoldRootAssembly);
                return;
            }

            var assembly = new NXAddIn.Proxies.AssemblyProxy(workingAssembly);
            // If any region is folded the assembly unfolds, otherwise it folds, so a mixed state
            // goes to unfolded first.
            if (assembly.AnyRegionIsFolded())
            {
                assembly.Unfold();
            }
            else
            {
                assembly.Fold();
            }
            // Clearing the log here drops any warnings logged during the fold or unfold.
            ErrorHandlingService.ClearLog();
        }

        private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            return ResolveAssembly(args.Name);
        }

        private static System.Reflection.Assembly ResolveAssembly(string missingAssemblyName)
        {
            var missingAssemblyShortName = new System.Reflection.AssemblyName(missingAssemblyName).Name;
            if (missingAssemblyShortName.EndsWith(".resources", StringComparison.InvariantCultureIgnoreCase))
            {
                return null;
            }

            var path = Path.Combine(AssemblyDirectory, missingAssemblyShortName + ".dll");
            if (File.Exists(path))
            {
                return System.Reflection.Assembly.LoadFrom(path);
            }

            return null;
        }
    }
}
