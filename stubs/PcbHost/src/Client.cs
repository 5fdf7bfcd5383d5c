// Plain stand-in for the PCB design host (PcbHost): the client object a plug-in's factory receives
// (IClient) and what it hands out: server modules by name, product info, the GUI manager with its
// panels and status bar, the workspace with the focused project and document, notifications, the
// theme manager, the process launcher that runs "Server:Command" processes, the client API
// (src/ClientApi.cs), the portal sign-in and workspace manager (src/Portal.cs); exceptions a plug-in reports to the host
// are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DXP;

namespace PcbHost
{
    public static class HostLog
    {
        public static TextWriter Out { get; set; } = Console.Out;

        public static void Print(string text) => Out.WriteLine("[PcbHost] " + text);
    }

    public sealed partial class Client : HostObject, IDisposable
    {
        private readonly Dictionary<string, object> modules = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Client(Board board, IEnumerable<string> uiFeatures, Form mainWindow)
        {
            MainWindow = mainWindow;
            Pcb = new PcbServer(board);
            modules["PCB"] = Pcb.Proxy;
            ProductInfo = new ProductInfo(uiFeatures);
            GuiManager = new GuiManager(this);
            Workspace = new Workspace(board);
            Edms = new EdmsServerManager(Environment.UserName, Environment.UserName);
            EdmsHost.EdmsInterface.Publish(Edms.Proxy);
            modules["EDMSInterface"] = new WorkspaceManager(this).Proxy;
            if (board?.Harness != null)
                modules["SCH"] = new SchServer(board.Harness).Proxy;
            foreach (Dictionary<string, string> thread in board?.CommentThreads ?? new List<Dictionary<string, string>>())
                Edms.Comments.AddThread(board.Get<string>("ManagedProjectGUID"),
                    "DocumentUniqueID=" + board.Get<string>("DocumentUniqueID") + "|DocumentName=" + Path.GetFileName(board.Get<string>("FileName")) + "|X=" + thread["X"] + "|Y=" + thread["Y"],
                    Edms.AddUser(thread["User"], thread["User"]), thread["Text"], DateTime.Now);
        }

        /// <summary>The workspace server the host library EDMSInterface.dll hands to plug-ins (stubs/EdmsHost).</summary>
        public EdmsServerManager Edms { get; }
        /// <summary>The host's sign-in to the portal (src/Portal.cs); signed out until EDMSInterface:Signin.</summary>
        public Portal Portal { get; } = new Portal();
        public object Internal_GetDXPMelnotroPortal() => Portal;
        /// <summary>Views the plug-ins registered with the client; a panel shown by name is looked up here first.</summary>
        public List<object> Views { get; } = new List<object>();
        public string GetProductName() => "Melnotro Designer";
        public void AddServerView(object view) => Views.Add(view);

        public Form MainWindow { get; }
        public PcbServer Pcb { get; }
        public ProductInfo ProductInfo { get; }
        public GuiManager GuiManager { get; }
        public Workspace Workspace { get; }

        /// <summary>The plug-in modules, in the order they were loaded.</summary>
        public List<IServerModule> PlugIns { get; } = new List<IServerModule>();

        protected override Type[] Interfaces => new[] { typeof(IClient), typeof(IUIThemeManager), typeof(IProcessLauncher) };

        /// <summary>The session ends: the workspace server is withdrawn and the framework's cached host handles dropped.</summary>
        public void Dispose()
        {
            EdmsHost.EdmsInterface.Publish(null);
            DXP.GlobalVars.CleanUp();
            PCB.GlobalVars.CleanUp();
            SCH.GlobalVars.CleanUp();
        }

        public void AddModule(IServerModule module)
        {
            PlugIns.Add(module);
            modules[module.GetModuleName()] = module;
        }

        public object Internal_GetServerModuleByName(string name) => modules.TryGetValue(name, out object module) ? module : null;

        /// <summary>Of the host's own servers the stand-in starts the layer-stack manager (stubs/PcbHost/src/LayerStackServer.cs).</summary>
        public bool StartServer(string name)
        {
            if (name != "LayerStackManager") return false;
            if (!modules.ContainsKey(name)) modules[name] = new LayerStackServer(Pcb).Proxy;
            return true;
        }

        public int GetCount() => modules.Count;
        public object Internal_GetServerModule(int index) => modules.Values.ElementAtOrDefault(index);
        public object Internal_ProductInfo() => ProductInfo;
        public object Internal_GetGUIManager() => GuiManager;
        public object Internal_GetDXPWorkspace() => Workspace;
        public object Internal_GetCurrentView() => null;
        public bool IsQuitting() => false;
        public object Internal_GetClientAPI() => ClientApi;
        /// <summary>The server modules' options for the session (src/HostOptions.cs).</summary>
        public HostOptions Options { get; } = new HostOptions();
        public object Internal_GetOptionsManager() => Options.Proxy;
        public ClientApi ClientApi { get; } = new ClientApi();

        /// <summary>The host reports an exception a plug-in hands it: here it is printed.</summary>
        public void HandleException(string message) => HostLog.Print("exception reported: " + message);

        public object Internal_GetRealMainWindowHandle() => MainWindow.Handle.ToInt32();
        public int GetRealMainWindowHandle() => MainWindow.Handle.ToInt32();
        public uint GetMainWindowHandle() => (uint)MainWindow.Handle.ToInt32();
        public int GetApplicationHandle() => MainWindow.Handle.ToInt32();

        /// <summary>The stand-in holds no licence, so it offers no technology sets.</summary>
        public string GetTechnologySets(ref uint validAt) { validAt = 1; return ""; }
        public bool LicenseInfoStillValid(uint retrievedAt) => true;

        /// <summary>No UI theme is chosen in the stand-in.</summary>
        public object Internal_CurrentUITheme() => null;

        public void BroadcastNotification(object notification)
        {
            HostLog.Print("notification broadcast: " + Describe(notification));
            foreach (IServerModule module in PlugIns.ToList())
                module.ReceiveNotification(notification);
        }

        public void DispatchNotification(object serverModule, object notification)
        {
            HostLog.Print("notification sent: " + Describe(notification));
            (serverModule as IServerModule)?.ReceiveNotification(notification);
        }

        private static string Describe(object notification)
        {
            var n = notification as INotification;
            return n == null ? Convert.ToString(notification) : n.GetNotificationType() + " " + n.GetNotificationCode();
        }

        public void SendMessage(string process, ref string parameters, object context) => Run(process, ref parameters, context);
        public void PostMessage(string process, ref string parameters, object context) => Run(process, ref parameters, context);

        /// <summary>Runs "Server:Command" through that server module's command launcher.</summary>
        public void Run(string process, ref string parameters, object context)
        {
            int colon = process.IndexOf(':');
            string server = colon < 0 ? null : process.Substring(0, colon);
            string command = colon < 0 ? process : process.Substring(colon + 1);
            var module = (server == null ? PlugIns.FirstOrDefault() : Internal_GetServerModuleByName(server)) as IServerModule;
            var launcher = module?.Internal_GetCommandLauncher() as ICommandLauncher;
            if (launcher == null)
                throw new InvalidOperationException("PcbHost: no server module runs " + process);
            HostLog.Print("command " + module.GetModuleName() + ":" + command + (string.IsNullOrEmpty(parameters) ? "" : " " + parameters));
            launcher.LaunchCommand(command, ref parameters, context);
        }
    }

    public sealed class ProductInfo : HostObject
    {
        private readonly HashSet<string> features;

        public ProductInfo(IEnumerable<string> features) { this.features = new HashSet<string>(features, StringComparer.OrdinalIgnoreCase); }

        protected override Type[] Interfaces => new[] { typeof(IProductInfo) };

        /// <summary>Features named on the command line are supported; for the rest the caller's default stands.</summary>
        public bool SupportsUIFeature(string feature, bool defaultValue) => features.Contains(feature) || defaultValue && feature != "NoGUI";

        /// <summary>The kind of the host's PCB documents (the workspace's documents report it).</summary>
        public string GetPCBDocumentKind() => "PCB";
    }

    /// <summary>Panels: the first time one is shown its module creates the view, which the host shows as a window.</summary>
    public sealed class GuiManager : HostObject
    {
        private readonly Client client;
        private readonly Dictionary<string, Form> panels = new Dictionary<string, Form>();
        private readonly Dictionary<int, string> statusBar = new Dictionary<int, string>();

        public GuiManager(Client client) { this.client = client; }

        protected override Type[] Interfaces => new[] { typeof(IGUIManager) };

        public bool IsPanelVisibleInCurrentForm(string name) => panels.TryGetValue(name, out Form panel) && panel.Visible;
        /// <summary>The stand-in has one form, the main window.</summary>
        public bool GetPanelIsVisibleInAnyForm(string name) => IsPanelVisibleInCurrentForm(name);

        public void SetPanelVisibleInCurrentForm(string name, bool visible)
        {
            if (!panels.TryGetValue(name, out Form panel))
            {
                if (!visible) return;
                object view;
                try
                {
                    view = client.Views.OfType<IServerView>().FirstOrDefault(v => v.GetViewName() == name) ?? client.PlugIns.Select(m => m.Internal_CreateServerView(name)).FirstOrDefault(v => v != null);
                }
                catch (Exception ex)
                {
                    // As the host does, a module that fails to make its panel is reported and the panel stays closed.
                    HostLog.Print("panel " + name + ": its module failed to make it: " + ex.GetType().Name + ": " + ex.Message);
                    return;
                }
                if (view == null)
                {
                    HostLog.Print("panel " + name + ": no module makes it");
                    return;
                }
                foreach (IServerModule module in client.PlugIns) module.AddServerView(view);
                panel = view as Form ?? (view as ExternalForm)?.Frm ?? new Form { Controls = { (Control)view } };
                panel.Text = name;
                panels[name] = panel;
            }
            if (visible) panel.Show(client.MainWindow); else panel.Hide();
            HostLog.Print("panel " + name + (visible ? " shown" : " hidden"));
            if (visible)
            {
                Application.DoEvents();
                HostLog.Print("panel " + name + " shows: " + string.Join(" | ", Texts(panel)));
            }
        }

        /// <summary>What the panel's visible controls show, top to bottom: their texts; the plug-in's own controls
        /// without text (which paint their content) by their type name.</summary>
        public static IEnumerable<string> Texts(Control control) =>
            control.Controls.Cast<Control>().Where(c => c.Visible).OrderBy(c => c.Top)
                .SelectMany(c => (c.Text.Trim().Length > 0 ? new[] { c.Text.Trim() }
                    : c.GetType().Assembly == typeof(Control).Assembly ? new string[0] : new[] { c.GetType().Name }).Concat(Texts(c)));

        public bool IsPanel(Form form) => panels.ContainsValue(form);

        /// <summary>The host's settings by section and name: the stand-in's version is the product version; others are empty.</summary>
        public string DesignspaceValue(string section, string name) =>
            section == "DesignSpace" && name == "HRIDVersion" ? typeof(GuiManager).Assembly.GetName().Version.ToString() : "";

        public void StatusBar_SetState(int index, string text) { statusBar[index] = text; }
        public string StatusBar_GetState(int index) => statusBar.TryGetValue(index, out string text) ? text : "";
    }

    public sealed class Workspace : HostObject
    {
        private readonly Document document;
        private readonly Project project;

        public Workspace(Board board)
        {
            string file = board?.Get<string>("FileName");
            document = string.IsNullOrEmpty(file) ? null : new Document(file, board.Get<string>("DocumentUniqueID"));
            project = document == null ? null : new Project(document, board.Get<string>("ManagedProjectGUID") ?? "");
            project?.Documents.AddRange(board.Harness?.Documents().Select(d => new Document(d.Path, null, d.Kind)) ?? Enumerable.Empty<Document>());
        }

        protected override Type[] Interfaces => new[] { typeof(IDXPWorkSpace) };

        public object Internal_DM_FocusedDocument() => document;
        public object Internal_DM_FocusedProject() => project;
    }

    public sealed class Project : HostObject
    {
        private readonly Document document;

        /// <summary>The project's other documents (a harness project's wiring diagram and layout drawing).</summary>
        public List<Document> Documents { get; } = new List<Document>();
        private readonly string managedGuid;

        public Project(Document document, string managedGuid)
        {
            this.document = document;
            this.managedGuid = managedGuid;
        }

        protected override Type[] Interfaces => new[] { typeof(IDXPProject) };

        public string DM_ProjectFullPath() => Path.ChangeExtension(document.DM_FullPath(), ".PrjPcb");
        public string DM_ProjectFileName() => Path.GetFileName(DM_ProjectFullPath());
        public int DM_LogicalDocumentCount() => 1 + Documents.Count;
        public object Internal_DM_LogicalDocuments(int index) => index == 0 ? document : Documents.ElementAtOrDefault(index - 1);

        /// <summary>The workspace server's GUID of the project (the board file's ManagedProjectGUID); empty: a project on disk.</summary>
        public string DM_ManagedProjectGUID() => managedGuid;
        public object Internal_DM_GetDocumentByDocumentId(string id) => id != null && id == document.Id ? document : null;
    }

    public sealed class Document : HostObject
    {
        private readonly string path;
        private readonly string kind;

        public Document(string path, string id = null, string kind = "PCB")
        {
            this.path = path;
            this.kind = kind;
            Id = id;
        }

        /// <summary>The document's unique id in its project (the board file's DocumentUniqueID).</summary>
        public string Id { get; }

        protected override Type[] Interfaces => new[] { typeof(IDXPDocument) };

        public string DM_FileName() => Path.GetFileName(path);
        public string DM_FullPath() => path;
        public string DM_DocumentKind() => kind;
    }
}
