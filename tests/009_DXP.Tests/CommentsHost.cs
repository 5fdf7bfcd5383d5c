using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DXP;
using EdmsHost;
using PcbHost;

namespace Melnotro.CommentViewer.Tests
{
    /// <summary>
    /// The host around the comments plug-in for the tests: a client with a managed project (two documents with ids)
    /// and a GUI manager that shows the panel the module registered, built on stubs/PcbHost's host objects, and
    /// PcbHost's workspace-server stand-in published through stubs/EdmsHost's EDMSInterface.dll.
    /// </summary>
    sealed class CommentsHost : HostObject, IDisposable
    {
        /// <summary>
        /// Threads under any other project guid never show, and every message pushed to the service
        /// starts with this key.
        /// </summary>
        public const string ProjectGuid = "{5D1C3A7E-0000-4000-8000-00000000A001}";
        /// <summary>
        /// Its DocumentUniqueID is a key in TestProject.Documents, so the thread resolves to the
        /// schematic document.
        /// </summary>
        public const string SchData = "DocumentUniqueID=SCHID001|DocumentName=Main.SchDoc|X=100|Y=200";
        /// <summary>
        /// Its DocumentUniqueID is a key in TestProject.Documents, so the thread resolves to the
        /// PCB document.
        /// </summary>
        public const string PcbData = "DocumentUniqueID=PCBID002|DocumentName=Board.PcbDoc|X=300|Y=400";

        private readonly ProductInfo productInfo = new ProductInfo(new[] { "Panel_Comments" });
        /// <summary>
        /// Holds every view passed to AddServerView. Panel stays null until the module has
        /// registered its form.
        /// </summary>
        private readonly List<object> views = new List<object>();

        public CommentsHost(string productName = "Melnotro Designer")
        {
            ProductName = productName;
            // The server's own user. Comments posted through the panel, and threads added with no
            // author, carry this display name.
            Server = new EdmsServerManager("ann", "Ann Lee");
            Workspace = new TestWorkspace();
            // Publish is static, so one server is shared by every host in the process. Dispose
            // clears it, and the assembly turns off parallel tests.
            EdmsInterface.Publish(Server.Proxy);
        }

        public string ProductName { get; }
        public EdmsServerManager Server { get; }
        public TestWorkspace Workspace { get; }
        public IServerModule Module { get; private set; }
        public List<string> Broadcasts { get; } = new List<string>();

        protected override Type[] Interfaces => new[] { typeof(IClient), typeof(IGUIManager) };

        /// <summary>Starts the plug-in as the host does: its factory gets the client.</summary>
        public CommentsViewerServerModule Start()
        {
            // The cast throws if the factory returns any other module type.
            var module = (CommentsViewerServerModule)new CSharpPlugin.PluginFactory().InvokePluginFactory((IClient)Proxy);
            Module = module;
            return module;
        }

        public void Run(string command)
        {
            string parameters = "";
            ((ICommandLauncher)Module.Internal_GetCommandLauncher()).LaunchCommand(command, ref parameters, null);
            // Lets queued UI work from the command run before a test reads the panel.
            Application.DoEvents();
        }

        public void Notify(string type, int code, object data = null)
        {
            // Start must have run first, or Module is null here.
            Module.ReceiveNotification(new BaseNotification(type, code, data));
            Application.DoEvents();
        }

        public CommentsViewer Panel => views.OfType<ExternalForm>().Select(v => v.Frm).OfType<CommentsViewer>().FirstOrDefault();

        public string GetProductName() => ProductName;
        public object Internal_ProductInfo() => productInfo;
        public object Internal_GetGUIManager() => this;
        public object Internal_GetDXPWorkspace() => Workspace;
        public void AddServerView(object view) => views.Add(view);
        public object Internal_GetCurrentView() => null;
        public void StatusBar_SetState(int index, string text) { }

        public void BroadcastNotification(object notification)
        {
            var n = (INotification)notification;
            var holder = n.GetNotificationData() as IEDMS_CommentThreadHolder;
            // Recorded as "type code", plus the thread data when the payload is a thread holder.
            // Tests match entries such as "melnotro.dxp.system 1".
            Broadcasts.Add(n.GetNotificationType() + " " + n.GetNotificationCode() + (holder == null ? "" : " " + holder.GetCommentThreadData()));
            // Loops the broadcast back to the module. The null check covers broadcasts sent while
            // the factory runs, before Start sets Module.
            Module?.ReceiveNotification(notification);
        }

        /// <summary>
        /// The name is ignored because this host has only the one panel.
        /// </summary>
        public bool IsPanelVisibleInCurrentForm(string name) => Panel != null && Panel.Visible;

        public void SetPanelVisibleInCurrentForm(string name, bool visible)
        {
            // Throws if no panel has been registered yet.
            if (visible) Panel.Show(); else Panel.Hide();
        }

        public void Dispose()
        {
            Panel?.Dispose();
            EdmsInterface.Publish(null);
        }
    }

    sealed class TestWorkspace : HostObject
    {
        public TestProject Project { get; set; } = new TestProject();
        public Document Document { get; set; }

        protected override Type[] Interfaces => new[] { typeof(IDXPWorkSpace) };

        public object Internal_DM_FocusedProject() => Project;
        /// <summary>
        /// Tests set Document and then notify the module, so the plug-in reads the new focus.
        /// </summary>
        public object Internal_DM_FocusedDocument() => Document;
    }

    sealed class TestProject : HostObject
    {
        public string Guid { get; set; } = CommentsHost.ProjectGuid;
        public Dictionary<string, Document> Documents { get; } = new Dictionary<string, Document>
        {
            { "SCHID001", new Document("/work/demo/Main.SchDoc") },
            { "PCBID002", new Document("/work/demo/Board.PcbDoc") },
        };

        protected override Type[] Interfaces => new[] { typeof(IDXPProject) };

        public string DM_ManagedProjectGUID() => Guid;
        /// <summary>
        /// An unknown id gives null rather than throwing.
        /// </summary>
        public object Internal_DM_GetDocumentByDocumentId(string id) => Documents.TryGetValue(id, out Document d) ? d : null;
    }
}
