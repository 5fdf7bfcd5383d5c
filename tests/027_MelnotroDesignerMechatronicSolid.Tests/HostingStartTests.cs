using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidSDK;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin;
using SolidWorks.Interop.swconst;
using SolidWorks.StandIn;
using Xunit;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Tests
{
    /// <summary>
    /// The add-in's start on the host (the hosting service composed as the add-in composes it, on the in-memory host):
    /// its attribute definitions, the host events it follows and the managed-project properties of the active document.
    /// The services the host's other parts give (UI, server connection, project) are recording fakes.
    /// </summary>
    public class HostingStartTests
    {
        /// <summary>Answers every call with the return type's default and records it; ExceptionBarrier runs its action.</summary>
        private class Recorder<T> : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>The handlers the part subscribed to events.</summary>
            public readonly List<Delegate> Handlers = new List<Delegate>();

            public Recorder() : base(typeof(T))
            {
            }

            public T Instance => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                Calls.Add(method.Name + "(" + string.Join(",", call.Args.Select(a => a?.ToString() ?? "null")) + ")");
                Handlers.AddRange(call.Args.OfType<Delegate>());
                if (method.Name == "ExceptionBarrier")
                    ((Action)call.Args[0])();
                var result = method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                return new ReturnMessage(result, call.Args, call.Args.Length, call.LogicalCallContext, call);
            }
        }

        private static (HostApp host, Recorder<IProjectService> project, CompositionContainer container, Recorder<IServerConnectionService> connection) Start()
        {
            // Only the parts the hosting service imports: under Mono, scanning whole assemblies fails on their WPF types.
            var catalog = new TypeCatalog(typeof(SwHostingService), typeof(SwDocumentService), typeof(SwModificationObserver),
                System.Reflection.Assembly.Load("Melnotro.Designer.Mechatronic.Core").GetType("Melnotro.Designer.Mechatronic.MeasurementUnitsService"),
                typeof(ApplicationInstanceRegistryService));
            var container = new CompositionContainer(catalog);
            var project = new Recorder<IProjectService>();
            var connection = new Recorder<IServerConnectionService>();
            container.ComposeExportedValue(new Recorder<IUiService>().Instance);
            container.ComposeExportedValue(connection.Instance);
            container.ComposeExportedValue(project.Instance);

            var host = new HostApp();
            var hosting = (SwHostingService)container.GetExportedValue<ISwHostingService>();
            hosting.Initialize(new SolidWorksApp(host));
            return (host, project, container, connection);
        }

        [Fact]
        public void Start_registers_the_attribute_definitions_and_follows_the_active_document()
        {
            var (host, project, container, _) = Start();

            Assert.Equal(10, host.AttributeDefinitions.Count);
            Assert.All(host.AttributeDefinitions.Values, d => Assert.True(d.Registered));
            Assert.Equal(new[] { SwHostingService.Parameter_HoleExtrudedCutFeature_HoleID, SwHostingService.Parameter_HoleExtrudedCutFeature_HoleIDs,
                    SwHostingService.Parameter_HoleExtrudedCutFeature_PlatedHoles, SwHostingService.Parameter_HoleExtrudedCutFeature_HolePlated,
                    SwHostingService.Parameter_HoleExtrudedCutFeature_HoleAssociatedComponentDesignator, SwHostingService.Parameter_HoleExtrudedCutFeature_HoleIsRectangular },
                host.AttributeDefinitions["MelnotroMechatronic_HoleExtrudedCutFeature"].Parameters.Keys);

            host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/boards/demo.SLDASM"));
            Assert.Contains("SetCurrentDocument(/boards/demo.SLDASM)", project.Calls);

            // The last document closes while none is active: the idle check clears the current document.
            host.CloseDoc("/boards/demo.SLDASM");
            project.Calls.Clear();
            host.RaiseIdle();
            Assert.Contains("SetCurrentDocument(null)", project.Calls);
            container.Dispose();
        }

        [Fact]
        public void Managed_project_is_kept_in_the_active_documents_properties()
        {
            var (host, _, container, _) = Start();
            var documentService = container.GetExportedValue<ISwDocumentService>();
            var hosting = container.GetExportedValue<ISwHostingService>();

            Assert.Null(documentService.ActiveProjectManagedGuid);
            Assert.Null(hosting.CurrentAssemblyDoc());

            var assembly = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/boards/demo.SLDASM"));
            documentService.ActiveProjectManagedGuid = "{1F2E}";
            documentService.ActiveProjectName = "Demo";
            var stamp = new DateTime(2026, 12, 13, 14, 0, 0, DateTimeKind.Utc);
            documentService.ActiveProjectLastAcknowledgement = stamp;

            Assert.Equal("{1F2E}", assembly.Properties[""].Get(SwDocumentService.PartPropertyName_ManagedProjectGuid));
            Assert.Equal("Demo", documentService.ActiveProjectName);
            Assert.Equal(stamp, documentService.ActiveProjectLastAcknowledgement);
            using (var current = hosting.CurrentAssemblyDoc())
                Assert.Equal("/boards/demo.SLDASM", current.PathName);

            // A part is no board assembly, and a text that is no round-trip date reads as "never acknowledged".
            host.Open(new HostDocument(swDocumentTypes_e.swDocPART, "/boards/board.SLDPRT"));
            documentService.ActiveProjectManagedGuid = "{1F2E}";
            Assert.Null(hosting.CurrentAssemblyDoc());
            host.Active.Extension[""].Add2(SwDocumentService.PartPropertyName_LastAcknoledgement, 30, "yesterday");
            Assert.Equal(DateTime.MinValue, documentService.ActiveProjectLastAcknowledgement);
            container.Dispose();
        }

        [Fact]
        public void Sign_in_registers_this_instance_with_the_collaboration_service()
        {
            var listener = new System.Net.HttpListener();
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((System.Net.IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            var served = System.Threading.Tasks.Task.Run(() =>
            {
                var context = listener.GetContext();
                var body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                var request = (context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers["SessionID"], body);
                context.Response.StatusCode = 200;
                context.Response.Close();
                return request;
            });
            var (_, _, container, connection) = Start();
            try
            {
                var signedIn = connection.Handlers.OfType<EventHandler<ServerConnectionDataEventArgs>>().Single();
                signedIn(connection.Instance, new ServerConnectionDataEventArgs(new ServerConnectionData { McadCollaborationServiceUrl = url + "mcadcs/", VaultSessionID = "S-1" }));

                var (method, path, session, body) = served.Result;
                Assert.Equal(("POST", "/mcadcs/api/v1.0/Mcad/instances", "S-1"), (method, path, session));
                Assert.Equal("SolidworksAppId", Newtonsoft.Json.Linq.JObject.Parse(body)["Application"]);
            }
            finally
            {
                listener.Close();
                container.Dispose();
            }
        }
    }
}
