/*
 * Builds a Fusion design holding a board component: a 100000 x 80000 outline sketch extruded
 * 16000. It adds a round hole feature and a square extruded hole tagged as a hole feature, then
 * checks that the board exporter reads both holes back with their type, diameter, centre and size.
 * The exporter runs with a composition that resolves nothing. The Rectangle helper is also used by
 * the ribbon command test.
 */
using System;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    public class BoardExporterTests
    {
        [Fact]
        public void TheBoardsRoundAndExtrudedHolesAreReadBackFromTheDesign()
        {
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Board export", true);
            FusionComponent board = document.CreateNewComponent("Board");
            // Tags the component as the board in the add-in's attribute group, under the
            // component-type key.
            board.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board");
            SketchObject outline = board.CreateSketch();
            outline.CreateSketchGeometry(Rectangle(0, 0, 100000, 80000));
            board.CreateExtrudeFeature(outline, FusionExtrusionParameters.SimpleExtrudeFeatureParameters(16000));

            // The out flag is checked only after the export has run.
            board.CreateHoleFeature(new BoardHole { Designator = "H1", HoleType = HoleType.Round, Diameter = 3000, Location = new BoardPoint(20000, 20000) }, out bool noFace);
            FusionFeatureObject square = board.CreateExtrudeHoleFeature("H2", Rectangle(58000, 38000, 62000, 42000));
            // The extruded hole gets its Hole feature-type attribute after creation, with the
            // enum's name as the value.
            AttributesHelper.SetAttribute(square, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType, BoardFeatureType.Hole.ToString());

            // The three other constructor arguments are null, and every service the composition
            // resolves is default.
            var holes = new BoardExporter(new Composition(), null, null, null).CollectBoardHolesFromAssembly(document).ToList();

            Assert.False(noFace);
            // The asserts below index by position, so they expect the round hole first, in
            // creation order.
            Assert.Equal(2, holes.Count);
            Assert.Equal(HoleType.Round, holes[0].HoleType);
            Assert.Equal(3000, holes[0].Diameter);
            Assert.Equal(new BoardPoint(20000, 20000), holes[0].Location);
            // The square's centre is ((58000 + 62000) / 2, (38000 + 42000) / 2) = (60000, 40000).
            Assert.Equal(new BoardPoint(60000, 40000), holes[1].Location);
            // Its size is 62000 - 58000 = 4000 on each side.
            Assert.Equal(new BoardPoint(4000, 4000), holes[1].Size);
        }

        /// <summary>
        /// Goes (x0,y0), (x1,y0), (x1,y1), (x0,y1) and repeats the start, so the closed outline has
        /// five points.
        /// </summary>
        internal static PolylineShape Rectangle(int x0, int y0, int x1, int y1) => new PolylineShape
        {
            Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) }
        };

        /// <summary>The exporter's services: none registered.</summary>
        private sealed class Composition : IComponentCompositionService
        {
            /// <summary>
            /// Resolve and TryResolve give default(T), which is null for reference types, and
            /// ResolveAll gives an empty array. Create throws, and the registration and composition
            /// methods do nothing.
            /// </summary>
            public T Resolve<T>() => default(T);
            public T Resolve<T>(string contractName) => default(T);
            public T TryResolve<T>() => default(T);
            public T TryResolve<T>(string contractName) => default(T);
            public T[] ResolveAll<T>() => new T[0];
            public IComponentScope<T> Create<T>() where T : class => throw new NotSupportedException();
            public void ComposeParts(object component) { }
            public void SatisfyImportsOnce(object component) { }
            public void RegisterComponent<T>(T instance) { }
            public void RegisterComponent<T>() { }
        }
    }
}
