/*
 * Tests start the add-in's hosting service in a small MEF container on the in-memory host and
 * check how it reacts as documents are opened, closed, selected and edited. Start builds the
 * container from only the parts the hosting service needs, adds proxy recorders for the UI, server
 * connection and project services, and initializes the service on a fresh host. Each test then
 * drives the host and checks either the host's state or the calls the recorders saw, and disposes
 * its container at the end. Tests in the shared collection do not run in parallel, which matters
 * because they write the static UI recorder and the static unit converter delegates.
 */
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
    [Collection("SOLIDWORKS host")]
    public class HostingStartTests
    {
        /// <summary>Answers every call with the return type's default and records it; ExceptionBarrier runs its action.</summary>
        internal class Recorder<T> : RealProxy
        {
            /// <summary>
            /// Each entry is the method name followed by its arguments in parentheses, joined by
            /// commas, with null written as "null". For example, SetCurrentDocument called with
            /// "/boards/demo.SLDASM" is recorded as "SetCurrentDocument(/boards/demo.SLDASM)", and
            /// the tests match entries in that exact form.
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>The handlers the part subscribed to events.</summary>
            public readonly List<Delegate> Handlers = new List<Delegate>();

            /// <summary>
            /// RealProxy builds its transparent proxy for typeof(T), so T has to be an interface or
            /// a MarshalByRefObject type; the recorders here wrap service interfaces.
            /// </summary>
            public Recorder() : base(typeof(T))
            {
            }

            /// <summary>
            /// Every call made on this object, including event add and remove accessors, goes to
            /// Invoke below.
            /// </summary>
            public T Instance => (T)GetTransparentProxy();

            /// <summary>
            /// Invoke records the call, keeps any delegate arguments, runs ExceptionBarrier
            /// actions, and answers with a default result.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // The cast to MethodInfo holds because a proxied interface has no constructors,
                // only methods and accessors.
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                // Arguments are written with ToString, so a delegate or another object shows up as
                // its type name rather than its contents.
                Calls.Add(method.Name + "(" + string.Join(",", call.Args.Select(a => a?.ToString() ?? "null")) + ")");
                // Subscribing to an event on the interface arrives here as an add accessor call
                // whose argument is the handler, so the handler is kept and a test can later raise
                // the event by hand, as the sign-in test does.
                Handlers.AddRange(call.Args.OfType<Delegate>());
                // The wrapped work runs before the proxy returns, so whatever the part puts inside
                // the barrier still takes effect during the test. The first argument has to be an
                // Action.
                if (method.Name == "ExceptionBarrier")
                    ((Action)call.Args[0])();
                // A null cannot stand for a value-type result, so those get their default: a bool
                // comes back false and an int comes back 0. Void and reference return types get
                // null.
                var result = method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                // The incoming arguments are handed back as the out arguments, so ref and out
                // parameters keep the values they came in with.
                return new ReturnMessage(result, call.Args, call.Args.Length, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Start replaces this field on each call, so it always holds the UI recorder from the
        /// latest Start.
        /// </summary>
        private static Recorder<IUiService> ui;

        /// <summary>
        /// Returns the host, the container and the two recorders the tests inspect. The caller owns
        /// the container and has to dispose it.
        /// </summary>
        internal static (HostApp host, Recorder<IProjectService> project, CompositionContainer container, Recorder<IServerConnectionService> connection) Start()
        {
            // Only the parts the hosting service imports: under Mono, scanning whole assemblies fails on their WPF types.
            var catalog = new TypeCatalog(typeof(SwHostingService), typeof(SwDocumentService), typeof(SwModificationObserver),
                System.Reflection.Assembly.Load("Melnotro.Designer.Mechatronic.Core").GetType("Melnotro.Designer.Mechatronic.MeasurementUnitsService"),
                typeof(ApplicationInstanceRegistryService));
            // The recorders added below are this container's only source for the UI, connection
            // and project contracts that the catalog's parts import.
            var container = new CompositionContainer(catalog);
            var project = new Recorder<IProjectService>();
            ui = new Recorder<IUiService>();
            var connection = new Recorder<IServerConnectionService>();
            // Instance is typed as the interface, so ComposeExportedValue exports each recorder
            // under that interface's contract.
            container.ComposeExportedValue(ui.Instance);
            container.ComposeExportedValue(connection.Instance);
            container.ComposeExportedValue(project.Instance);

            var host = new HostApp();
            // The service is resolved through its interface and cast to the concrete type, because
            // Initialize is called on the concrete type here.
            var hosting = (SwHostingService)container.GetExportedValue<ISwHostingService>();
            // Initialize is what registers the attribute definitions and subscribes to the host's
            // events. Nothing the tests check happens before this call.
            hosting.Initialize(new SolidWorksApp(host));
            return (host, project, container, connection);
        }

        [Fact]
        public void Start_registers_the_attribute_definitions_and_follows_the_active_document()
        {
            var (host, project, container, _) = Start();

            // All ten attribute definitions must exist on the host and each must be marked
            // registered.
            Assert.Equal(10, host.AttributeDefinitions.Count);
            Assert.All(host.AttributeDefinitions.Values, d => Assert.True(d.Registered));
            // Assert.Equal compares the key sequences in order, so the hole feature definition
            // must list exactly these six parameters in this order.
            Assert.Equal(new[] { SwHostingService.Parameter_HoleExtrudedCutFeature_HoleID, SwHostingService.Parameter_HoleExtrudedCutFeature_HoleIDs,
                    SwHostingService.Parameter_HoleExtrudedCutFeature_PlatedHoles, SwHostingService.Parameter_HoleExtrudedCutFeature_HolePlated,
                    SwHostingService.Parameter_HoleExtrudedCutFeature_HoleAssociatedComponentDesignator, SwHostingService.Parameter_HoleExtrudedCutFeature_HoleIsRectangular },
                host.AttributeDefinitions["MelnotroMechatronic_HoleExtrudedCutFeature"].Parameters.Keys);

            // Opening a document makes it the active one, and the service reports it to the
            // project service.
            host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/boards/demo.SLDASM"));
            Assert.Contains("SetCurrentDocument(/boards/demo.SLDASM)", project.Calls);

            // The last document closes while none is active: the idle check clears the current document.
            host.CloseDoc("/boards/demo.SLDASM");
            // Clearing the recorded calls first means the next assertion can only match a call
            // made during the idle check.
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

            // With no document open, the service has no managed-project guid and no current
            // assembly.
            Assert.Null(documentService.ActiveProjectManagedGuid);
            Assert.Null(hosting.CurrentAssemblyDoc());

            var assembly = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/boards/demo.SLDASM"));
            // Each setter writes into the active document's properties, and the getters read those
            // properties back.
            documentService.ActiveProjectManagedGuid = "{1F2E}";
            documentService.ActiveProjectName = "Demo";
            var stamp = new DateTime(2026, 12, 13, 14, 0, 0, DateTimeKind.Utc);
            documentService.ActiveProjectLastAcknowledgement = stamp;

            // The guid is checked directly on the assembly's stored properties, not through the
            // service, to show it was persisted in the document.
            Assert.Equal("{1F2E}", assembly.Properties[""].Get(SwDocumentService.PartPropertyName_ManagedProjectGuid));
            Assert.Equal("Demo", documentService.ActiveProjectName);
            Assert.Equal(stamp, documentService.ActiveProjectLastAcknowledgement);
            // CurrentAssemblyDoc returns a disposable wrapper, hence the using block.
            using (var current = hosting.CurrentAssemblyDoc())
                Assert.Equal("/boards/demo.SLDASM", current.PathName);

            // A part is no board assembly, and a text that is no round-trip date reads as "never acknowledged".
            host.Open(new HostDocument(swDocumentTypes_e.swDocPART, "/boards/board.SLDPRT"));
            documentService.ActiveProjectManagedGuid = "{1F2E}";
            // Once the active document is a part, CurrentAssemblyDoc returns null even though an
            // assembly is still open.
            Assert.Null(hosting.CurrentAssemblyDoc());
            // "yesterday" is written straight onto the active part under the acknowledgement
            // property name, bypassing the service's setter.
            host.Active.Extension[""].Add2(SwDocumentService.PartPropertyName_LastAcknoledgement, 30, "yesterday");
            Assert.Equal(DateTime.MinValue, documentService.ActiveProjectLastAcknowledgement);
            container.Dispose();
        }
    
        [Fact]
        public void Selected_parts_become_the_active_assemblys_enclosures_listed_and_selected_again()
        {
            var (host, _, container, _) = Start();
            var documentService = (SwDocumentService)container.GetExportedValue<ISwDocumentService>();
            // The parts are opened before the assembly so that the assembly, opened last, becomes
            // the active document.
            host.Open(new HostDocument(swDocumentTypes_e.swDocPART, "/device/case.SLDPRT"));
            host.Open(new HostDocument(swDocumentTypes_e.swDocPART, "/device/knob.SLDPRT"));
            var device = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/device/device.SLDASM"));
            // The component names "case-1" and "knob-1" are checked later. The knob is placed with
            // a 0.01 offset in its last coordinate.
            var casing = device.AddComponent5("/device/case.SLDPRT", 0, "", false, "", 0, 0, 0);
            var knob = device.AddComponent5("/device/knob.SLDPRT", 0, "", false, "", 0, 0, 0.01);

            // The command is a licensed feature: without it the licence notice is shown and nothing is kept.
            casing.Select4(false, null, false);
            documentService.AddEnclosureCommandExecute(true);
            // Only the method name is matched, because the notice's arguments are not fixed by the
            // test.
            Assert.Contains(ui.Calls, c => c.StartsWith("ShowUpgradeLicenseUi"));
            Assert.Empty(documentService.EnclosureModels);

            // With the casing selected, this adds it as the first enclosure.
            documentService.AddSelectedEnclosures(device, true);
            knob.Select4(false, null, false);
            // The append flag keeps the knob selected while the casing is selected again.
            casing.Select4(true, null, false);
            // The result has two entries, not three, so adding the casing a second time does not
            // list it twice.
            documentService.AddSelectedEnclosures(device, true);

            var enclosures = documentService.EnclosureModels;
            Assert.Equal(new[] { "case-1", "knob-1" }, enclosures.Select(e => e.Name));
            Assert.Equal(new object[] { casing, knob }, enclosures.Select(e => e.Component));
            // Both enclosures belong to the device while its assembly is the active document.
            Assert.All(enclosures, e => Assert.True(documentService.IsCurrentDeviceEnclosure(e)));

            device.ClearSelection2(true);
            // Selection is checked after clearing, so whatever is selected afterwards comes from
            // this call.
            documentService.SelectEnclosure(enclosures);
            Assert.Equal(new object[] { casing, knob }, device.Selection);
            // Another assembly is another device, with enclosures of its own.
            host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/device/other.SLDASM"));
            // Enclosures belong to the assembly that was active when they were made, so the ones
            // from the first device no longer count once another assembly is active.
            Assert.False(documentService.IsCurrentDeviceEnclosure(enclosures[0]));
            Assert.Empty(documentService.EnclosureModels);
            container.Dispose();
        }

        [Fact]
        public void The_board_parts_bodies_are_made_board_areas_listed_with_their_side_and_made_plain_again()
        {
            // One board unit is 2.54e-9 m. These delegates are static and shared, so each test
            // that needs them sets them first.
            SwUnitConverter.PcbToSw = c => c * 2.54e-9;
            SwUnitConverter.SwToPcb = m => (int)System.Math.Round(m / 2.54e-9);
            var (host, _, container, _) = Start();
            var documentService = container.GetExportedValue<ISwDocumentService>();
            var part = (HostDocument)host.NewDocument("Part.prtdot", 1, 0, 0);
            // Board outline of 1000000 × 800000 units, extruded 16000 units thick.
            var board = SwParts.AddExtrusionToPart(part, RigidFlexTests.Rectangle(0, 0, 1000000, 800000), 0, 16000);
            // Attaching this attribute instance marks the extrusion as the board extrusion
            // feature.
            SwHostingService.RegisteredAttributes.BoardExtrusionFeatureAttributeDef.UnsafeObject.CreateInstance5(part, board, "Board Extrusion", 0, 0);
            // The part is saved to the exact path the assembly adds as its component on the next
            // lines.
            part.SaveAs("/boards/BoardOutline_demo.sldprt");
            var assembly = host.Open(new HostDocument(swDocumentTypes_e.swDocASSEMBLY, "/boards/demo.SLDASM"));
            assembly.AddComponent5("/boards/BoardOutline_demo.sldprt", 0, "", false, "", 0, 0, 0);

            // The user's body on the board's top face, a millimeter high.
            ((HostFeature)board).Faces.First(f => ((double[])f.Normal)[2] > 0).Select(false);
            part.SketchManager.InsertSketch(true);
            var corners = new[] { (0.0002, 0.0002), (0.0005, 0.0002), (0.0005, 0.0004), (0.0002, 0.0004) };
            for (var i = 0; i < 4; i++)
                part.SketchManager.CreateLine(corners[i].Item1, corners[i].Item2, 0, corners[(i + 1) % 4].Item1, corners[(i + 1) % 4].Item2, 0);
            var sketch = (HostSketch)part.GetActiveSketch2();
            // The second InsertSketch call closes the sketch opened above, and the sketch is then
            // selected as the extrusion's profile.
            part.SketchManager.InsertSketch(true);
            sketch.Select2(false, 0);
            // Extrudes the closed profile by 0.001 m, that is 1 mm.
            var body = part.FeatureManager.FeatureExtrusion2(true, false, false, 0, 0, 0.001, 0, false, false, false, false, 0, 0, false, false, false, false, true, true, true, 0, 0, false);

            // Passing false lists only bodies already made board areas, which gives none yet;
            // passing true also lists the body that could become one.
            Assert.Empty(documentService.GetBoardAreas(false));
            var potential = Assert.Single(documentService.GetBoardAreas(true));
            // The candidate area is named after the body and lies on the top side. Its bounding
            // corners come from the sketch, converted to board units.
            Assert.Equal(new object[] { body.Name, BoardComponentPlacement.Top, new BoardPoint(78740, 78740), new BoardPoint(196850, 157480) },
                new object[] { potential.Designator, potential.Placement, Corner(potential.Shape, Enumerable.Min), Corner(potential.Shape, Enumerable.Max) });

            potential.RestrictsVia = true;
            potential.RestrictsTrack = true;
            potential.Comment = "no vias";
            potential.UniqueID = "K1";
            // Passing the changed candidate converts the body into a board area that carries these
            // flags and texts.
            documentService.UpdateBoardAreas(new List<BoardArea> { potential });
            var area = Assert.Single(documentService.GetBoardAreas(false));
            // RestrictsCopper was never set, so it reads back false.
            Assert.Equal(new object[] { true, true, false, "no vias", "K1" }, new object[] { area.RestrictsVia, area.RestrictsTrack, area.RestrictsCopper, area.Comment, area.UniqueID });
            // Selecting the area selects its body in the part.
            documentService.SelectObject(area);
            Assert.Equal(new object[] { body }, part.Selection);

            // Removal makes the body plain again, so no board area is listed.
            documentService.RemoveBoardAreas(new List<BoardArea> { area });
            Assert.Empty(documentService.GetBoardAreas(false));
            container.Dispose();
        }

        /// <summary>
        /// Returns the bounding corner chosen by pick (Min or Max) over all polyline points of the
        /// shape.
        /// </summary>
        private static BoardPoint Corner(GeometricShape shape, Func<IEnumerable<int>, int> pick)
        {
            // A ComplexShape is flattened one level. Shapes that are not polylines are skipped,
            // and if no points are found, Min and Max throw on the empty sequence.
            var points = (shape is ComplexShape complex ? complex.Shapes : new[] { shape }).OfType<PolylineShape>().SelectMany(p => p.Points).ToList();
            return new BoardPoint(pick(points.Select(p => p.X)), pick(points.Select(p => p.Y)));
        }

        [Fact]
        public void Sign_in_registers_this_instance_with_the_collaboration_service()
        {
            var listener = new System.Net.HttpListener();
            // Port 0 makes the OS choose a free loopback port. The probe is stopped so the
            // HttpListener can take that port.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            var url = $"http://127.0.0.1:{((System.Net.IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            // The task answers exactly one request, because GetContext blocks until one arrives.
            // It returns the request's method, path, session header and body.
            var served = System.Threading.Tasks.Task.Run(() =>
            {
                var context = listener.GetContext();
                var body = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                var request = (context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Request.Headers["SessionID"], body);
                context.Response.StatusCode = 200;
                context.Response.Close();
                return request;
            });
            // Start runs after the listener is up, so the listener is ready before the service can
            // post.
            var (_, _, container, connection) = Start();
            try
            {
                // Single requires that exactly one handler of this type was subscribed to the
                // connection service during Start.
                var signedIn = connection.Handlers.OfType<EventHandler<ServerConnectionDataEventArgs>>().Single();
                // Raising the handler by hand plays the part of a completed sign-in, giving the
                // service the collaboration URL and the session id.
                signedIn(connection.Instance, new ServerConnectionDataEventArgs(new ServerConnectionData { McadCollaborationServiceUrl = url + "mcadcs/", VaultSessionID = "S-1" }));

                // Result blocks until the listener has served the request.
                var (method, path, session, body) = served.Result;
                Assert.Equal(("POST", "/mcadcs/api/v1.0/Mcad/instances", "S-1"), (method, path, session));
                // The request body must be JSON with an Application field equal to this value.
                Assert.Equal("SolidworksAppId", Newtonsoft.Json.Linq.JObject.Parse(body)["Application"]);
            }
            finally
            {
                // The listener is closed and the container disposed even when an assertion fails.
                listener.Close();
                container.Dispose();
            }
        }
    }
}
