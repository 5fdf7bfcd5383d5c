// Test stand-ins for the host the Galvaria plug-in runs in (built on stubs/PcbHost's HostObject proxies:
// each host interface call goes to the public member of the same name) and a GraphQL quote service on
// 127.0.0.1 that answers with the JSON a test gives for each operation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using DXP;
using Newtonsoft.Json.Linq;
using PcbHost;

namespace Melnotro.Galvaria.Plugin.Tests
{
    public sealed class TestClient : HostObject
    {
        public TestClient()
        {
            GuiManager = new TestGuiManager();
            Portal = new TestPortal();
            Options = new TestOptions();
            Api = new TestClientApi();
        }

        protected override Type[] Interfaces => new[] { typeof(IClient), typeof(IProcessLauncher) };

        public TestGuiManager GuiManager { get; }
        public TestPortal Portal { get; }
        public TestOptions Options { get; }
        public TestClientApi Api { get; }
        public List<string> Exceptions { get; } = new List<string>();
        public List<string> Commands { get; } = new List<string>();
        public List<object> AddedViews { get; } = new List<object>();

        public void HandleException(string message) => Exceptions.Add(message);
        public bool IsQuitting() => false;
        public object Internal_GetClientAPI() => Api;
        public object Internal_GetGUIManager() => GuiManager;
        public object Internal_GetDXPMelnotroPortal() => Portal;
        public object Internal_GetOptionsManager() => Options;
        public Dictionary<string, object> Modules { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public TestWorkspace Workspace { get; set; }
        public object Internal_GetServerModuleByName(string name) => Modules.TryGetValue(name, out var module) ? module : null;
        public object Internal_GetDXPWorkspace() => Workspace;
        public object Internal_GetCurrentView() => null;
        public int GetCount() => 0;
        public void AddServerView(object view) => AddedViews.Add(view);
        public void SendMessage(string process, ref string parameters, object context) => Commands.Add(process);
    }

    /// <summary>The open projects: each is a project file path and its documents (path, kind).</summary>
    public sealed class TestWorkspace : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IDXPWorkSpace), typeof(EDP.IWorkspace) };
        public List<TestProject> Projects { get; } = new List<TestProject>();
        public int DM_ProjectCount() => Projects.Count;
        public object Internal_DM_Projects(int index) => Projects[index];
        public object Internal_DM_FreeDocumentsProject() => null;
        public object Internal_DM_FocusedProject() => Projects.FirstOrDefault();
        public object Internal_DM_GetProjectFromPath(string path) => Projects.FirstOrDefault(p => string.Equals(p.Path, path, StringComparison.OrdinalIgnoreCase));
    }

    public sealed class TestProject : HostObject
    {
        public TestProject(string path) { Path = path; }
        protected override Type[] Interfaces => new[] { typeof(EDP.IProject), typeof(EDP.IDMObject), typeof(IDXPProject) };
        public object VcsProject { get; set; }
        public object DM_GetVCSProject() => VcsProject;
        public string Path { get; }
        public List<TestDocument> Documents { get; } = new List<TestDocument>();
        public TestDocument Add(string path, string kind)
        {
            var document = new TestDocument(this, path, kind);
            Documents.Add(document);
            return document;
        }
        public string ManagedGuid { get; set; } = "";
        public string VaultGuid { get; set; } = "";
        public string DM_ProjectFullPath() => Path;
        public string DM_ProjectFileName() => System.IO.Path.GetFileName(Path);
        public string DM_ShortDescriptorString() => DM_ProjectFileName();
        public string DM_ManagedProjectGUID() => ManagedGuid;
        public string DM_VaultGUID() => VaultGuid;
        public bool DM_IsSharedWithMe() => false;
        public int DM_LogicalDocumentCount() => Documents.Count;
        public object Internal_DM_LogicalDocuments(int index) => Documents[index];
        public object Internal_DM_GetDocumentFromPath(string path) => Documents.FirstOrDefault(d => string.Equals(d.Path, path, StringComparison.OrdinalIgnoreCase));
    }

    public sealed class TestDocument : HostObject
    {
        private readonly TestProject project;
        public TestDocument(TestProject project, string path, string kind) { this.project = project; Path = path; Kind = kind; ServerDocument = new TestServerDocument(path, kind); }
        protected override Type[] Interfaces => new[] { typeof(EDP.IDocument), typeof(EDP.IDMObject) };
        public string Path { get; }
        public string Kind { get; }
        public TestServerDocument ServerDocument { get; }
        public string DM_FullPath() => Path;
        public string DM_DocumentKind() => Kind;
        public bool DM_DocumentIsLoaded() => true;
        public object Internal_DM_Project() => project;
        public object Internal_DM_ServerDocument() => ServerDocument;
    }

    public sealed class TestServerDocument : HostObject
    {
        private readonly string path;
        private readonly string kind;
        public TestServerDocument(string path, string kind) { this.path = path; this.kind = kind; }
        protected override Type[] Interfaces => new[] { typeof(IServerDocument) };
        public string GetFileName() => path;
        public string GetKind() => kind;
    }

    public sealed class TestClientApi : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IClientAPI_Interface) };
        public List<string> Log { get; } = new List<string>();
        public object Internal_GetLogManager() => new TestLogManager(Log);
        public object Internal_GetAnalyticsMonitor() => null;
    }

    public sealed class TestLogManager : HostObject
    {
        private readonly List<string> log;
        public TestLogManager(List<string> log) { this.log = log; }
        protected override Type[] Interfaces => new[] { typeof(ILogManager) };
        public object Internal_CreateLogger(string source) => new TestLogger(log);
    }

    public sealed class TestLogger : HostObject
    {
        private readonly List<string> log;
        public TestLogger(List<string> log) { this.log = log; }
        protected override Type[] Interfaces => new[] { typeof(ILogger) };
        public void Info(string message) => log.Add("Info " + message);
        public void Debug(string message) => log.Add("Debug " + message);
        public void Trace(string message) => log.Add("Trace " + message);
        public void Warn(string message) => log.Add("Warn " + message);
        public void Error(string message) => log.Add("Error " + message);
        public void Fatal(string message) => log.Add("Fatal " + message);
    }

    public sealed class TestGuiManager : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IGUIManager) };
        public HashSet<string> VisiblePanels { get; } = new HashSet<string>();
        public int ShowCalls { get; private set; }
        public bool GetPanelIsVisibleInAnyForm(string name) => VisiblePanels.Contains(name);
        public void StatusBar_SetState(int index, string text) { }
        public void SetPanelVisibleInCurrentForm(string name, bool visible)
        {
            ShowCalls++;
            if (visible) VisiblePanels.Add(name); else VisiblePanels.Remove(name);
        }
    }

    public sealed class TestPortal : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IDXPMelnotroPortal) };
        public string SessionHandle { get; set; } = "";
        public bool LoggedIn() => !string.IsNullOrEmpty(SessionHandle);
        public string PortalSessionHandle() => SessionHandle;
    }

    /// <summary>Host options of every server in one store: (server, section, name) -> value.</summary>
    public sealed class TestOptions : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IOptionsManager) };
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public object Internal_GetOptionsReader(string server, string oldPath) => new TestOptionsAccess(this, server);
        public object Internal_GetOptionsWriter(string server) => new TestOptionsAccess(this, server);
    }

    public sealed class TestOptionsAccess : HostObject
    {
        private readonly TestOptions options;
        private readonly string server;
        public TestOptionsAccess(TestOptions options, string server) { this.options = options; this.server = server; }
        protected override Type[] Interfaces => new[] { typeof(IOptionsReader), typeof(IOptionsWriter) };
        public string ReadString(string section, string name, string defaultValue) =>
            options.Values.TryGetValue(server + "/" + section + "/" + name, out var value) ? value : defaultValue;
        public void WriteString(string section, string name, string value) => options.Values[server + "/" + section + "/" + name] = value;
    }

    /// <summary>
    /// A GraphQL service on 127.0.0.1 (free port). Each request's operation is found by the field names in
    /// its query; the answer is the "data" JSON the test gives for it (none: "data": null).
    /// </summary>
    public sealed class TestQuoteService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, string> answers = new Dictionary<string, string>();

        public TestQuoteService()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = $"http://127.0.0.1:{port}/graphql/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Serve);
        }

        public string Url { get; }

        public List<(string Field, JObject Body, string Authorization)> Requests { get; } = new List<(string, JObject, string)>();

        public void Answer(string field, string dataJson) => answers[field] = dataJson;

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch { return; }
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                var body = JObject.Parse(text);
                var query = (string)body["query"] ?? "";
                var field = answers.Keys.FirstOrDefault(k => query.Contains(k + "(")) ?? answers.Keys.FirstOrDefault(query.Contains);
                lock (Requests)
                    Requests.Add((field, body, context.Request.Headers["Authorization"]));
                var data = field == null ? "null" : answers[field];
                var bytes = Encoding.UTF8.GetBytes("{\"data\":" + data + ",\"extensions\":{\"requestId\":\"req-1\"}}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }

    /// <summary>A client signed in to the portal, with the quote service address set in its options.</summary>
    public static class TestSetup
    {
        public static TestClient SignedInClient(TestQuoteService service, string session = "gsid-1")
        {
            var client = new TestClient();
            client.Portal.SessionHandle = session;
            client.Options.Values["Galvaria/Urls/BelrozaGraphqlUrl"] = service.Url;
            GlobalVars.Client = (IClient)client.Proxy;
            return client;
        }
    }
}
