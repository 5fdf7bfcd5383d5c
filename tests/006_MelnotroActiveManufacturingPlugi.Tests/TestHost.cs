// Test stand-ins for the host the manufacturing-quotes plug-in runs in (built on stubs/PcbHost's HostObject
// proxies: each host interface call goes to the public member of the same name).
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using PcbHost;

namespace Melnotro.ActiveManufacturing.Plugin.Tests
{
    /// <summary>
    /// Root host object: its getters hand back the GUI manager, portal, options and workspace
    /// created with it. The PCB server is returned only for the name "PCB" and only if Pcb was set;
    /// otherwise the result is null. HandleException records messages instead of raising them.
    /// </summary>
    public sealed class TestClient : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IClient) };
        public TestGuiManager GuiManager { get; } = new TestGuiManager();
        public TestPortal Portal { get; } = new TestPortal();
        public TestOptions Options { get; } = new TestOptions();
        public TestWorkspace Workspace { get; } = new TestWorkspace();
        public List<string> Exceptions { get; } = new List<string>();
        public void HandleException(string message) => Exceptions.Add(message);
        public bool IsQuitting() => false;
        public object Internal_GetGUIManager() => GuiManager;
        public object Internal_GetDXPMelnotroPortal() => Portal;
        public object Internal_GetOptionsManager() => Options;
        public object Internal_GetDXPWorkspace() => Workspace;
        public TestPcbServer Pcb { get; set; }
        public object Internal_GetServerModuleByName(string name) => name == "PCB" ? Pcb : null;
        public object Internal_GetCurrentView() => null;
        /// <summary>
        /// Sets validAt to 1 and returns an empty technology list; LicenseInfoStillValid answers
        /// true for any time.
        /// </summary>
        public string GetTechnologySets(ref uint validAt) { validAt = 1; return ""; }
        public bool LicenseInfoStillValid(uint retrievedAt) => true;
    }

    public sealed class TestGuiManager : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IGUIManager) };
        public List<string> Shown { get; } = new List<string>();
        public bool GetPanelIsVisibleInAnyForm(string name) => Shown.Contains(name);
        /// <summary>
        /// Each show request is appended, duplicates included, and hiding neither adds nor removes,
        /// so Shown only grows and GetPanelIsVisibleInAnyForm stays true once a panel is shown.
        /// </summary>
        public void SetPanelVisibleInCurrentForm(string name, bool visible) { if (visible) Shown.Add(name); }
        public void StatusBar_SetState(int index, string text) { }
    }

    public sealed class TestPortal : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IDXPMelnotroPortal) };
        public string SessionHandle { get; set; } = "";
        /// <summary>
        /// Logged in exactly when the handle is neither null nor empty.
        /// </summary>
        public bool LoggedIn() => !string.IsNullOrEmpty(SessionHandle);
        public string PortalSessionHandle() => SessionHandle;
    }

    /// <summary>Host options of every server in one store: "server/section/name" -> value.</summary>
    public sealed class TestOptions : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IOptionsManager) };
        /// <summary>
        /// Keys compare without regard to case, so "activemanufacturing/connection/serverurl" finds
        /// the value written as "ActiveManufacturing/Connection/ServerUrl".
        /// </summary>
        public Dictionary<string, string> Values { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Reader and writer are both a new TestOptionsAccess bound to the server over this one
        /// dictionary; oldPath is ignored.
        /// </summary>
        public object Internal_GetOptionsReader(string server, string oldPath) => new TestOptionsAccess(this, server);
        public object Internal_GetOptionsWriter(string server) => new TestOptionsAccess(this, server);
    }

    public sealed class TestOptionsAccess : HostObject
    {
        private readonly TestOptions options;
        private readonly string server;
        public TestOptionsAccess(TestOptions options, string server) { this.options = options; this.server = server; }
        protected override Type[] Interfaces => new[] { typeof(IOptionsReader), typeof(IOptionsWriter) };
        /// <summary>
        /// Example: server "ActiveManufacturing", section "Connection" and name "ServerUrl" give
        /// "ActiveManufacturing/Connection/ServerUrl".
        /// </summary>
        private string Key(string section, string name) => server + "/" + section + "/" + name;
        public string ReadString(string section, string name, string defaultValue) => options.Values.TryGetValue(Key(section, name), out var value) ? value : defaultValue;
        /// <summary>
        /// A stored value that is not an integer makes int.Parse throw FormatException instead of
        /// returning the default.
        /// </summary>
        public int ReadInteger(string section, string name, int defaultValue) => options.Values.TryGetValue(Key(section, name), out var value) ? int.Parse(value) : defaultValue;
        public void WriteString(string section, string name, string value) => options.Values[Key(section, name)] = value;
        /// <summary>
        /// Integers are stored as their default ToString text, which ReadInteger parses back.
        /// </summary>
        public void WriteInteger(string section, string name, int value) => options.Values[Key(section, name)] = value.ToString();
        public void EraseSection(string section)
        {
            // Matches the section plus a trailing slash, ignoring case, so section "A" does not
            // erase "AB/..." keys. The keys are copied with ToList first because removing from a
            // dictionary while enumerating it throws.
            foreach (var key in options.Values.Keys.Where(k => k.StartsWith(server + "/" + section + "/", StringComparison.OrdinalIgnoreCase)).ToList())
                options.Values.Remove(key);
        }
    }

    /// <summary>The open projects and their documents, and the free documents project.</summary>
    public sealed class TestWorkspace : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IDXPWorkSpace) };
        public TestProject FreeDocuments { get; } = new TestProject("Free Documents");
        public List<TestProject> Projects { get; } = new List<TestProject>();
        public object Internal_DM_FreeDocumentsProject() => FreeDocuments;
        /// <summary>
        /// Searches the open projects in list order and then the free documents, returning the
        /// first document whose path matches without regard to case, or null.
        /// </summary>
        public object Internal_DM_GetDocumentFromPath(string path) =>
            Projects.Concat(new[] { FreeDocuments }).SelectMany(p => p.Documents).FirstOrDefault(d => string.Equals(d.Path, path, StringComparison.OrdinalIgnoreCase));
    }

    public sealed class TestProject : HostObject
    {
        public TestProject(string path) { Path = path; }
        protected override Type[] Interfaces => new[] { typeof(IDXPProject) };
        public string Path { get; }
        /// <summary>
        /// Empty by default; the plug-in tests set a GUID string here and expect it parsed as the
        /// project's id.
        /// </summary>
        public string ManagedGuid { get; set; } = "";
        public List<TestDocument> Documents { get; } = new List<TestDocument>();
        /// <summary>
        /// Creates the document bound back to this project, appends it and returns it.
        /// </summary>
        public TestDocument Add(string path) { var document = new TestDocument(this, path); Documents.Add(document); return document; }
        public string DM_ProjectFullPath() => Path;
        public string DM_ManagedProjectGUID() => ManagedGuid;
        public string DM_VaultGUID() => "";
    }

    public sealed class TestDocument : HostObject
    {
        private readonly TestProject project;
        public TestDocument(TestProject project, string path) { this.project = project; Path = path; }
        protected override Type[] Interfaces => new[] { typeof(IDXPDocument) };
        public string Path { get; }
        /// <summary>
        /// Lets the host side walk from a document to the project that added it.
        /// </summary>
        public object Internal_DM_Project() => project;
    }

    /// <summary>A document the host tells the modules about (view activated, closing, ...).</summary>
    public sealed class TestDocumentNotification : HostObject
    {
        private readonly int code;
        private readonly TestServerDocument document;
        public TestDocumentNotification(int code, TestServerDocument document) { this.code = code; this.document = document; }
        protected override Type[] Interfaces => new[] { typeof(INotification), typeof(IDataForDocumentNotification) };
        public string GetNotificationType() => "melnotro.dxp.document";
        public int GetNotificationCode() => code;
        /// <summary>
        /// Returns its own proxy, so the notification also serves as its data object, which is why
        /// it declares IDataForDocumentNotification too.
        /// </summary>
        public object GetNotificationData() => Proxy;
        public object Internal_GetServerDocument() => document;
    }

    public sealed class TestServerDocument : HostObject
    {
        private readonly string path;
        private readonly string kind;
        public TestServerDocument(string path, string kind) { this.path = path; this.kind = kind; }
        protected override Type[] Interfaces => new[] { typeof(IServerDocument) };
        /// <summary>
        /// Returned by GetDocumentModifiedDate and settable per document.
        /// </summary>
        public double ModifiedDate { get; set; } = 46000.5;
        public string GetFileName() => path;
        /// <summary>
        /// Kind text as given, such as "PCB" or "SCH" in the tests.
        /// </summary>
        public string GetKind() => kind;
        public double GetDocumentModifiedDate() => ModifiedDate;
    }

    /// <summary>The "PCB" server with the open boards by file.</summary>
    public sealed class TestPcbServer : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IServerModule), typeof(PCB.IPCB_ServerInterface) };
        public Dictionary<string, HostObject> Boards { get; } = new Dictionary<string, HostObject>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Returns null for a path with no board registered; paths compare without regard to case.
        /// </summary>
        public object Internal_GetPCBBoardByPath(string path) => Boards.TryGetValue(path, out var board) ? board : null;
    }

    public sealed class TestBoard : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_Board), typeof(PCB.IPCB_XLibManufacturingDRCProvider) };
        /// <summary>
        /// Defaults to imperial and is returned as its integer value by
        /// Internal_GetState_DisplayUnit.
        /// </summary>
        public PCB.TUnit DisplayUnit { get; set; } = PCB.TUnit.eImperial;
        /// <summary>
        /// Records each HighlightViolation call, in order, with its zoom flag.
        /// </summary>
        public List<(object Violation, bool Zoom)> Highlighted { get; } = new List<(object, bool)>();
        public int Internal_GetState_DisplayUnit() => (int)DisplayUnit;
        public void HighlightViolation(object violation, bool zoom) => Highlighted.Add((violation, zoom));
    }

    public sealed class TestViolation : HostObject
    {
        /// <summary>
        /// Declares only the base violation interface and answers no calls of its own.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(PCB.IPCB_XLibManufacturingViolation) };
    }
}
