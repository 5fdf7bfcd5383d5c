/*
 * Runs the real change detection from the core assembly and the platform's indication service in
 * one MEF container, with every other import filled by a proxy that returns defaults. The
 * detection compares an incoming board with U1 at x 300000 against the current one at x 100000 and
 * must yield exactly one change. The indication service builds a preview from that change for the
 * current U1. The assertions read placed.Copy, the replica the preview moves, and check that the
 * original component stays where it was.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DXP;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Platform.Tests
{
    /// <summary>The ECAD pull's change preview driven by the changes the core's detection writes.</summary>
    public class ChangeKindTests
    {
        /// <summary>A host-side service the detection and the preview import: every member answers its type's default.</summary>
        private sealed class Default<T> : RealProxy
        {
            /// <summary>
            /// Proxies the type T, so T must be an interface for the transparent proxy to be cast
            /// to it.
            /// </summary>
            public Default() : base(typeof(T)) { }
            public T Instance => (T)GetTransparentProxy();

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Non-void value types return a fresh default instance, and void or reference
                // types return null. The call's own arguments go back unchanged as its out
                // arguments.
                return new ReturnMessage(type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null, call.Args, call.Args.Length, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// The current board gets a real host component; the incoming one passes null, so its U1
        /// has no host object.
        /// </summary>
        private static BoardDesignData Board(PlacedComponent placed, int x)
        {
            // Both boards share the type id and model id, so the only difference between them is
            // U1's X location.
            var type = new BoardComponentType { Id = "SOIC8", BodyShape = new ComponentBodyShape { ModelData = new Board3dBodyModelData { ModelIdOnServer = "M-SOIC8" } } };
            type.Components.Add(new BoardComponent { Id = "U1", Designator = "U1", ComponentType = type, Location = new BoardPoint(x, 200000), Placement = BoardComponentPlacement.Top, Component = placed?.Proxy });
            return new BoardDesignData(new[] { type }, new BoardHole[0], new BoardCutout[0], false);
        }

        [Fact]
        public void A_component_the_detection_finds_moved_is_previewed_from_its_place_to_the_incoming_one()
        {
            // The detection and measurement services are fetched by name from the loaded core
            // assembly, and the TypeCatalog exports them alongside the platform's types.
            var core = System.Reflection.Assembly.Load("Melnotro.Designer.Mechatronic.Core");
            var container = new CompositionContainer(new TypeCatalog(typeof(AdBoardIndicationService), typeof(DesignChangesPolicy),
                core.GetType("Melnotro.Designer.Mechatronic.MeasurementUnitsService"), core.GetType("Melnotro.Designer.Mechatronic.DesignChangeDetectionService")));
            // Each default proxy satisfies one import the composed services need.
            container.ComposeExportedValue(new Default<IServerSettingsService>().Instance);
            container.ComposeExportedValue(new Default<IBoardGeometryService>().Instance);
            container.ComposeExportedValue(new Default<IDesignShapeService>().Instance);
            container.ComposeExportedValue(new Default<IUiService>().Instance);
            container.ComposeExportedValue(new Default<IHostingEnvironmentService>().Instance);
            container.ComposeExportedValue(new Default<IBoardDesignService>().Instance);
            container.ComposeExportedValue(new Default<IProductSpecificFlags>().Instance);
            var placed = new PlacedComponent { X = 100000, Y = 200000, Layer = TV6_Layer.eV6_TopLayer };
            var current = Board(placed, 100000);
            var incoming = Board(null, 300000);
            // DetectDesignChanges takes the incoming data first and the current data second;
            // Single fails unless exactly one change is found.
            var move = container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(incoming, current).SelectMany(vm => vm.Changes).Single();
            // Installs a client whose "PCB" server module reports an ExportBoard as the current
            // board, for host lookups made while the preview is built.
            DXP.GlobalVars.Client = (IClient)new ExportClient(new ExportPcbServer(new ExportBoard(new PcbHost.Board()))).Proxy;
            try
            {
                // Single also asserts that the container exports exactly one indication service.
                var preview = container.GetExportedValues<IBoardIndicationService>().Single().CreateIndicationItemForObject2(
                    new IndicationContext { CurrentDesignData = current, NewDesignData = incoming }, current.GetBoardObjectByDesignator("U1", null), move);

                Assert.Equal((DataChangeType.Updated, DataChangeObjectType.Component), (move.ChangeType, move.ObjectType));
                // The preview works on the replica, which starts at the current location with
                // preview on.
                Assert.Equal((100000, 200000, true), (placed.Copy.X, placed.Copy.Y, placed.Copy.Previewed));
                preview.Update(1.3);
                // Past the end of the move, the replica stands at the incoming X of 300000.
                Assert.Equal((300000, 200000), (placed.Copy.X, placed.Copy.Y));
                // The original host component keeps its X.
                Assert.Equal(100000, placed.X);
            }
            finally
            {
                // Resets both host globals and disposes the container, whether or not the test
                // passes.
                DXP.GlobalVars.CleanUp();
                PCB.GlobalVars.CleanUp();
                container.Dispose();
            }
        }
    }
}
