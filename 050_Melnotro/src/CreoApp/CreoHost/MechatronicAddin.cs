using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Entry class of the Creo add-in. The host library (Melnotro.Designer.PtcCreo.HostLib.dll, which Creo loads
    /// through the dat file 058 registers) calls Start when Creo starts the add-in and Stop when it ends it.
    /// Start composes the add-in's services, starts the hosting service on the Creo session, builds the
    /// CoDesigner task pane and registers the add-in's UI commands. The static members are the services the
    /// rest of the add-in reaches without an import.
    /// </summary>
    public class MechatronicAddin
    {
        /// <summary>Ribbon definition file shipped in the add-in's text folder (058's file lists).</summary>
        const string RibbonFile = "otk_install_test.rbn";

        static MechatronicAddin instance;

        CreoApplication creoApp;
        IComponentCompositionService compositionService;
        IDocumentService documentService;
        MechatronicTaskPane taskPane;
        PfcUiCommand[] commands;

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>The foreground window, kept by callers to bring Creo back to the front after long work.</summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        public static IErrorHandlingService ErrorHandlingService { get; private set; }

        public static CreoHostingService HostingService { get; private set; }

        /// <summary>The project of the active Creo document (its MelnotroMCAD_ProjectGuid), null without one.</summary>
        public static string CurrentProjectId => instance?.documentService?.ActiveDocumentProjectId;

        /// <summary>The folder the add-in's assemblies are in (the plug-in's bin folder).</summary>
        static string AssemblyDirectory => Path.GetDirectoryName(typeof(MechatronicAddin).Assembly.Location);

        /// <summary>
        /// Called by the host library when Creo starts the add-in; 0 on success. An add-in that fails to start
        /// reports the error and returns -1, and Creo goes on without it.
        /// </summary>
        public static int Start()
        {
            try
            {
                instance = new MechatronicAddin();
                instance.Initialize();
                return 0;
            }
            catch (Exception ex)
            {
                if (ErrorHandlingService != null)
                    ErrorHandlingService.LogError(ex.ToString());
                else
                    Console.Error.WriteLine(ex);
                return -1;
            }
        }

        /// <summary>Called by the host library when Creo ends the add-in.</summary>
        public static void Stop()
        {
            var addin = instance;
            instance = null;
            if (addin?.creoApp == null)
                return;
            addin.creoApp.RaiseDestroyApplication();
            addin.creoApp.Dispose();
        }

        void Initialize()
        {
            creoApp = new CreoApplication();
            compositionService = Compose();

            ErrorHandlingService = compositionService.Resolve<IErrorHandlingService>();

            PlatformStrings.PlatformName = "Creo";
            PlatformStrings.ProductName = "Melnotro CoDesigner";
            compositionService.Resolve<IUiService>().Initialize(HostingApplicationType.Mechanical);

            HostingService = (CreoHostingService)compositionService.Resolve<ICreoHostingService>();
            HostingService.Initialize(creoApp);
            documentService = compositionService.Resolve<IDocumentService>();

            SetupUi();
            RegisterCommands();
        }

        /// <summary>
        /// The add-in's MEF container: the shared collaboration assemblies beside this one (files that are not
        /// there add nothing) and this assembly. The container exports itself so parts can import it.
        /// </summary>
        IComponentCompositionService Compose()
        {
            var catalog = new AggregateCatalog();
            foreach (var file in new[]
            {
                "Melnotro.Designer.Mechatronic.Contracts.dll",
                "Melnotro.Designer.Mechatronic.Core.dll",
                "Melnotro.Designer.Mechatronic.Core.Server.Net.dll",
                "Melnotro.Designer.Mechatronic.Core.Windows.dll",
                "Melnotro.Designer.Mechatronic.Plugin.Common.dll",
                "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll",
            })
            {
                catalog.Catalogs.Add(new DirectoryCatalog(AssemblyDirectory, file));
            }
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(MechatronicAddin).Assembly));

            var container = new CompositionContainer(catalog, true);
            container.ComposeExportedValue((ExportProvider)container);
            container.ComposeExportedValue(container);
            return container.GetExportedValue<IComponentCompositionService>();
        }

        void SetupUi()
        {
            creoApp.CreateTaskPaneView();
            creoApp.View.Initialize();

            taskPane = new MechatronicTaskPane();
            compositionService.SatisfyImportsOnce(taskPane);
            creoApp.View.AddControl(taskPane);
            taskPane.Initialize(this);
        }

        /// <summary>
        /// The add-in's commands, placed by the ribbon definition file: the CoDesigner panel, adding the
        /// enclosure, and suppressing/resuming the board's bends; and the two the add-in's own macros run (no
        /// button): MelnotroSuppressUnsuppressBends, which the harness pull's macro runs in the harness window to
        /// route the changes scheduled for that assembly (elsewhere it suppresses/resumes the bends, as its name
        /// says), and MelnotroContinueHarnessAfterMapping, which the mapping continuation queues once.
        /// </summary>
        void RegisterCommands()
        {
            commands = new[]
            {
                CreateCommand("Melnotro_CoDesigner", "CoDesigner", "Shows the CoDesigner panel", "codesigner_large.png",
                    () => { creoApp.View.Show(); creoApp.View.Focus(); }),
                CreateCommand("Melnotro_Enclosure", "Enclosure", "Adds the selected model as the board's enclosure", "enclosure_large.png",
                    () => documentService.AddEnclosureCommandExecute()),
                CreateCommand("Melnotro_BendUnbend", "Bend/Unbend", "Suppresses or resumes the board's bends", "bend-unbend_large.png",
                    () => ((Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.CregalbeVioService)documentService).SuppressUnsuppressBends()),
                CreateCommand("MelnotroSuppressUnsuppressBends", "Suppress/Unsuppress Bends", "Routes the harness changes scheduled for the current assembly, or suppresses or resumes the board's bends", null,
                    RouteScheduledOrToggleBends),
                CreateCommand("MelnotroContinueHarnessAfterMapping", "Continue Harness", "Finishes the harness pull after the connectors were mapped", null,
                    ContinueHarnessAfterMapping),
            };
            creoApp.WfcSession.RibbonDefinitionfileLoad(RibbonFile);
        }

        PfcUiCommand CreateCommand(string name, string label, string help, string icon, Action action)
        {
            var command = creoApp.WfcSession.UiCommand(name);
            command.Designate(label, help, help);
            if (icon != null)
                command.SetIcon(icon);
            command.CommandEvent += commandName =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    ErrorHandlingService.LogError($"{commandName}: {ex}");
                }
            };
            return command;
        }

        void RouteScheduledOrToggleBends()
        {
            var assembly = ProModel.GetCurrent()?.AsAssembly();
            if (assembly != null && DelayedRouting.IsDelayedRoutingScheduled(assembly))
                DelayedRouting.ApplyChangesAsNeeded(assembly);
            else
                ((Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.CregalbeVioService)documentService).SuppressUnsuppressBends();
        }

        /// <summary>Runs the queued continuation once (a command run again, or not queued, does nothing).</summary>
        static void ContinueHarnessAfterMapping()
        {
            if (!HarnessMappingContinuation.TryConsumeContinuationCommand())
                return;
            try
            {
                DelayedRouting.ContinueHarnessAfterMapping();
            }
            finally
            {
                HarnessMappingContinuation.OnContinuationCommandFinished();
            }
        }

        /// <summary>Lets Windows Forms handle its pending messages the given number of times.</summary>
        public static void DoEventsInCycle(int cycles)
        {
            for (int i = 0; i < cycles; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>Brings the given Creo window back to the front and shows the CoDesigner panel above it.</summary>
        public static void ActivateCreoWindowAndBringCoDesignerPanelToFront(IntPtr hwnd)
        {
            if (hwnd != IntPtr.Zero)
                SetForegroundWindow(hwnd);
            var view = instance?.creoApp?.View;
            if (view == null)
                return;
            view.Show();
            view.Focus();
        }

        /// <summary>Creo is about to create a feature: the panel is disabled while the feature is made.</summary>
        public static void OnFeaturePreCreated_Static(ProFeature feature)
        {
            instance?.creoApp?.View?.SetEnabled(false);
        }

        /// <summary>
        /// Creo created a feature: the panel is enabled again and the current document is read again, as
        /// after a feature redefinition.
        /// </summary>
        public static void OnFeatureCreated_Static(ProFeature feature)
        {
            instance?.creoApp?.View?.SetEnabled(true);
            HostingService?.RefreshCurrentDocument();
        }
    }
}
