/*
 * Tests run the platform's board jobs against in-memory host objects. The jobs covered are reading
 * an outline into shapes, finding outline crossings, applying an MCAD placement change, previewing
 * a move, and refusing to import without an enabled vault. Each host class derives from HostObject
 * and names the host interface it answers for in Interfaces, and the tests cast its Proxy to that
 * interface. Its methods store what the job sets so the assertions can read it back. Tests that
 * need the workspace server publish a ServerManager through EdmsInterface.Publish and publish null
 * again in finally, so no later test sees it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DXP;
using EdmsHost;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Platform;
using PCB;
using PcbHost;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Platform.Tests
{
    public class BoardJobsTests
    {
        [Fact]
        public void Board_outline_is_read_into_a_closed_shape_of_its_edges()
        {
            // A 100000 x 50000 rectangle given by its four corners in board coordinates, which is
            // 10 x 5 mil at 10000 coordinates per mil.
            var outline = new BoardOutline(new PcbHost.Board());
            outline.Points.AddRange(new[] { (0, 0), (100000, 0), (100000, 50000), (0, 50000) });

            ComplexShape shape = PcbToShapeFactory.GetGeometricShape((IPCB_Polygon)outline.Proxy);

            // Adjacent edges share their end points, and the closing edge returns to the first
            // corner; Distinct keeps each corner once, in first-seen order, so the list can be
            // compared with the four corners.
            var points = shape.Shapes.SelectMany(s => ((PolylineShape)s).Points).Select(p => (p.X, p.Y)).Distinct().ToList();
            Assert.Equal(new[] { (0, 0), (100000, 0), (100000, 50000), (0, 50000) }, points);
        }

        [Fact]
        public void Outline_check_finds_where_two_polylines_or_two_arcs_cross()
        {
            // The two diagonals of a 100000 square cross at (50000, 50000), which at 10000
            // coordinates per mil is the 5 mil, 5 mil named in the expected message.
            var lines = new ComplexShape { Shapes = new GeometricShape[] {
                new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(100000, 100000) } },
                new PolylineShape { Points = new[] { new BoardPoint(0, 100000), new BoardPoint(100000, 0) } } } };
            // The smaller circle's center lies inside the larger one: the chord is behind arc A's center.
            var arcs = new ComplexShape { Shapes = new GeometricShape[] {
                new ArcShape { Center = new BoardPoint(0, 0), Radius = 3000, StartAngle = 0, EndAngle = 180 },
                new ArcShape { Center = new BoardPoint(3000, 0), Radius = 5000, StartAngle = 0, EndAngle = 180 } } };

            Assert.False(AdBoardGeometryUtility.IsContourValid(lines, out var lineMessage));
            // The expected text is compared exactly, including the two spaces before "Y:".
            Assert.Equal("Board outline has self-intersection at point X: 5 mil,  Y: 5 mil", lineMessage);
            // The circles meet near (-1167, 2764). That point has a positive Y and lies within
            // both arcs' 0 to 180 span, so the contour is rejected; only the result is checked
            // here, not the message.
            Assert.False(AdBoardGeometryUtility.IsContourValid(arcs, out _));
        }

        [Fact]
        public void Mcad_placement_change_moves_turns_and_flips_the_board_component()
        {
            // The vault is enabled; the last test shows the importer's constructor throws when it
            // is not.
            EdmsInterface.Publish(new ServerManager(new LinkedVault(true, "{VAULT}")).Proxy);
            try
            {
                // The host component starts at (1000, 2000), unrotated, on the top layer, so every
                // asserted value differs from the start.
                var component = new PlacedComponent { X = 1000, Y = 2000, Rotation = 0, Layer = TV6_Layer.eV6_TopLayer };
                // The importer looks the host primitive up by the change's designator; "U1" must
                // match ObjectDesignator below.
                var index = new Dictionary<string, IPCB_Primitive> { { "U1", (IPCB_Primitive)component.Proxy } };
                var type = new BoardComponentType { Id = "SOIC8" };
                // Bottom placement in the incoming data is what must turn into the bottom layer on
                // the host component.
                type.Components.Add(new BoardComponent { Id = "U1", Designator = "U1", ComponentType = type,
                    Location = new BoardPoint(250000, -40000), Rotation = 90, Placement = BoardComponentPlacement.Bottom });
                var incoming = new BoardDesignData(new[] { type }, new BoardHole[0], new BoardCutout[0], false);
                var changes = new DesignChangeItemsViewModel();
                // Only a Placement change for U1 is queued, so the assertions show what a
                // placement change alone writes.
                changes.Changes.Add(new DesignChangeItem { ChangeType = DataChangeType.Placement, ObjectDesignator = "U1" });
                var errors = new PlatformErrorHandlingService();

                // The composition resolves only the error service, and errors collects anything
                // the apply reports.
                new PcbImporter((IPCB_Board)new PcbHost.Board().Proxy, new Composition(errors))
                    .ApplyBoardChanges(new[] { changes }, incoming, index);

                Assert.Empty(errors.WarningsAndErrors);
                // Location and rotation are copied as given, and the Bottom placement becomes
                // eV6_BottomLayer.
                Assert.Equal((250000, -40000, 90.0, TV6_Layer.eV6_BottomLayer), (component.X, component.Y, component.Rotation, component.Layer));
                // All the setters run inside one BeginModify/EndModify pair: exactly one of each,
                // in that order.
                Assert.Equal(new[] { "BeginModify", "EndModify" }, component.Calls);
            }
            finally
            {
                // Clears the published server so the next test starts without one.
                EdmsInterface.Publish(null);
            }
        }

        [Fact]
        public void Move_preview_carries_the_component_from_its_place_to_the_incoming_one_and_ends_there()
        {
            var component = new PlacedComponent { Layer = TV6_Layer.eV6_TopLayer };
            var material = new IndicationMaterial { Color = 0xFF00FF, Transparency = 0.5, Scale = 1.0 };
            var start = new BoardObjectPlacementData { Location = new BoardPoint(0, 0), Rotation = 0, Placement = BoardComponentPlacement.Top };
            var finish = new BoardObjectPlacementData { Location = new BoardPoint(100000, -50000), Rotation = 90, Placement = BoardComponentPlacement.Bottom };

            // Creating the preview places the component at the start placement and switches
            // preview on.
            var preview = PcbComponentMoveChangeItem.Create((IPCB_Component)component.Proxy, material, start, finish, 0, 0);
            Assert.Equal((0, 0, 0.0, TV6_Layer.eV6_TopLayer, true), (component.X, component.Y, component.Rotation, component.Layer, component.Previewed));

            // At 0.25 each value is a quarter of the way: X 0 + 0.25 * 100000 = 25000, Y 0.25 *
            // -50000 = -12500, rotation 0.25 * 90 = 22.5. The layer still shows the start, and
            // false means the move has not finished.
            Assert.False(preview.Update(0.25));
            Assert.Equal((25000, -12500, 22.5, TV6_Layer.eV6_TopLayer), (component.X, component.Y, component.Rotation, component.Layer));

            // 1.3 runs past the end, so the component lands on the finish placement, and true
            // reports the move done. The layer changes to bottom only here.
            Assert.True(preview.Update(1.3));
            Assert.Equal((100000, -50000, 90.0, TV6_Layer.eV6_BottomLayer), (component.X, component.Y, component.Rotation, component.Layer));

            // Disposing the preview switches preview off on the component.
            preview.Dispose();
            Assert.False(component.Previewed);
        }

        [Fact]
        public void Changes_are_not_applied_without_a_linked_vault()
        {
            // The same server as above but with a disabled vault.
            EdmsInterface.Publish(new ServerManager(new LinkedVault(false, "{VAULT}")).Proxy);
            try
            {
                // The importer's constructor itself fails, before any change is applied.
                var ex = Assert.Throws<InformationMessageException>(() =>
                    new PcbImporter((IPCB_Board)new PcbHost.Board().Proxy, new Composition(new PlatformErrorHandlingService())));
                Assert.Contains("Vault", ex.Message);
            }
            finally
            {
                EdmsInterface.Publish(null);
            }
        }
    }

    /// <summary>A placed component as the PCB host hands it out: location, rotation, layer and the modify bracket.</summary>
    internal sealed class PlacedComponent : HostObject
    {
        /// <summary>
        /// Written by the SetState_ setters, so the tests read back what a job set.
        /// </summary>
        public int X, Y;
        public double Rotation;
        public TV6_Layer Layer;
        /// <summary>
        /// Records BeginModify and EndModify in call order.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        protected override Type[] Interfaces => new[] { typeof(IPCB_Component) };
        /// <summary>
        /// Identifies the object to the host as a component.
        /// </summary>
        public int Internal_GetState_ObjectID() => (int)TObjectId.eComponentObject;
        /// <summary>
        /// The layer travels as an int in both directions and is cast to and from TV6_Layer.
        /// </summary>
        public int Internal_GetState_Layer() => (int)Layer;
        public void SetState_Layer(int layer) { Layer = (TV6_Layer)layer; }
        /// <summary>
        /// Always reports the component as not flipped.
        /// </summary>
        public bool GetState_FlippedOnLayer() => false;
        public void SetState_XLocation(int x) { X = x; }
        public void SetState_YLocation(int y) { Y = y; }
        public void SetState_Rotation(double rotation) { Rotation = rotation; }
        public void BeginModify() { Calls.Add("BeginModify"); }
        public void EndModify() { Calls.Add("EndModify"); }
        public void GraphicallyInvalidate() { }
        public bool Previewed;
        /// <summary>
        /// Only the enable flag is kept; colour, opacity and the other arguments are dropped.
        /// </summary>
        public void SetState_Preview(bool enable, uint color, float opacity, int z, int height, float sx, float sy, float sz) { Previewed = enable; }
        /// <summary>
        /// A fresh ViewBoard on each call, whose invalidation methods do nothing.
        /// </summary>
        public object Internal_GetState_Board() => new ViewBoard();
        /// <summary>The copy a preview makes of the component with its children.</summary>
        public PlacedComponent Copy;
        /// <summary>
        /// Makes a replica with this component's placement, keeps it in Copy so tests can inspect
        /// it, and returns the replica's proxy. Previewed and Calls start fresh on the replica.
        /// </summary>
        public object Internal_ReplicateWithChildren() => (Copy = new PlacedComponent { X = X, Y = Y, Rotation = Rotation, Layer = Layer }).Proxy;
    }

    /// <summary>The board a previewed primitive redraws on.</summary>
    internal sealed class ViewBoard : HostObject
    {
        /// <summary>
        /// Both invalidation calls are no-ops, so preview updates do not depend on a drawing
        /// surface.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(IPCB_Board) };
        public void ViewManager_GraphicallyInvalidatePrimitive(object primitive) { }
        public void GraphicallyInvalidate() { }
    }

    /// <summary>The workspace server of the host with its enterprise (linked) vault.</summary>
    internal sealed class ServerManager : HostObject
    {
        /// <summary>
        /// The vault host object returned as the server's enterprise vault.
        /// </summary>
        private readonly HostObject vault;
        public ServerManager(HostObject vault) { this.vault = vault; }
        protected override Type[] Interfaces => new[] { typeof(IEDMS_DXPServerManager) };
        /// <summary>
        /// Always reports a connection, so only the vault's enabled flag decides whether the
        /// importer accepts it.
        /// </summary>
        public bool IsConnected() => true;
        public object Internal_GetEnterpriseVault() => vault;
    }

    /// <summary>
    /// The vault the server hands out, with a fixed enabled flag and GUID. With the flag false, the
    /// test above shows the PcbImporter constructor throws an exception whose message contains
    /// "Vault".
    /// </summary>
    internal sealed class LinkedVault : HostObject
    {
        private readonly bool enabled;
        private readonly string guid;
        public LinkedVault(bool enabled, string guid) { this.enabled = enabled; this.guid = guid; }
        protected override Type[] Interfaces => new[] { typeof(IEDMS_Vault) };
        public bool GetEnabled() => enabled;
        public string GetVaultGUID() => guid;
    }

    /// <summary>The composition the importer resolves its services from.</summary>
    internal sealed class Composition : IComponentCompositionService
    {
        /// <summary>
        /// The error service the importer reports through; tests read its WarningsAndErrors.
        /// </summary>
        private readonly IErrorHandlingService errors;
        public Composition(IErrorHandlingService errors) { this.errors = errors; }
        /// <summary>
        /// Only IErrorHandlingService resolves, to the given instance. Every other type gets
        /// default(T), which is null for interfaces.
        /// </summary>
        public T Resolve<T>() => typeof(T) == typeof(IErrorHandlingService) ? (T)errors : default(T);
        /// <summary>
        /// Contract names are ignored; each overload answers as the plain Resolve does.
        /// </summary>
        public T Resolve<T>(string contractName) => Resolve<T>();
        public T TryResolve<T>() => Resolve<T>();
        public T TryResolve<T>(string contractName) => Resolve<T>();
        /// <summary>
        /// Always empty, whatever is asked.
        /// </summary>
        public T[] ResolveAll<T>() => new T[0];
        /// <summary>
        /// Throws for any type, so a job that creates a scope fails this test.
        /// </summary>
        public IComponentScope<T> Create<T>() where T : class => throw new NotSupportedException();
        public void ComposeParts(object component) { }
        public void SatisfyImportsOnce(object component) { }
        public void RegisterComponent<T>(T instance) { }
        public void RegisterComponent<T>() { }
    }
}
