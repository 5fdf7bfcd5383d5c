using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Design.Sketches;
using Melnotro.Designer.Mechatronic.Interfaces;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.Tests
{
    /// <summary>
    /// The board's outline sketch is edited by the core's sketch modification service through the host library's
    /// applicator: changed segments, and 3D corner fillets and chamfers made 2D by the host's sketch fillet and chamfer.
    /// </summary>
    public class SketchFilletTests
    {
        /// <summary>
        /// The closed rectangle has five points, the last repeating the first, traced
        /// counterclockwise from (x0, y0) when x1 &gt; x0 and y1 &gt; y0.
        /// </summary>
        private static PolylineShape Rectangle(int x0, int y0, int x1, int y1) => new PolylineShape
        {
            Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) }
        };

        private static (ExtrudeFeatureObject board, FusionDesignDocument document, global::Fusion.StandIn.Occurrence owner) Board()
        {
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Fillets", true);
            FusionComponent component = document.CreateNewComponent("Board");
            SketchObject outline = component.CreateSketch();
            outline.CreateSketchGeometry(new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 100000, 80000) } });
            ExtrudeFeatureObject board = component.CreateExtrudeFeature(outline, FusionExtrusionParameters.SimpleExtrudeFeatureParameters(16000));
            return (board, document, global::Fusion.StandIn.Application.Instance.ActiveDocument.AllOccurrences().Single(o => o.Name == "Board"));
        }

        // A 3D corner feature as the host keeps it, in centimetres, on the board's top face (16000 = 0.004064 cm up).
        private static global::Fusion.StandIn.Feature Corner(global::Fusion.StandIn.Occurrence owner, string kind, double x, double y, double distance) =>
            new global::Fusion.StandIn.Feature(kind + "1", owner.Design.Timeline) { Kind = kind, Owner = owner, Points = new[] { x, y, 0.004064 }, Distance = distance };

        /// <summary>
        /// The UI mock answers every question with true, so the service goes ahead without
        /// prompting, and SmartSketchUpdate is on. DefaultValue.Mock makes the error service's
        /// members return mocks rather than null.
        /// </summary>
        private static ISketchSmartModificationService Service()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(SketchSmartModificationService)));
            var ui = new Mock<IUiService>();
            ui.Setup(u => u.ShowQuestionUiWithDispatch(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<bool>())).Returns((bool?)true);
            container.ComposeExportedValue(new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object);
            container.ComposeExportedValue(ui.Object);
            container.ComposeExportedValue(Mock.Of<ILocalSettings>(s => s.SmartSketchUpdate));
            return container.GetExportedValue<ISketchSmartModificationService>();
        }

        /// <summary>
        /// The outline given is the one already sketched; what changes comes from the transforms
        /// gathered for the board's features.
        /// </summary>
        private static bool Apply(FusionDesignDocument document, ExtrudeFeatureObject board)
        {
            var design = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
            {
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 100000, 80000) } },
                PointTransformSets = document.GetAllSupportedTransforms(board, null),
            };
            return Service().TryApplyTransformationsAsNeeded(design);
        }

        /// <summary>
        /// GetProfile fills the list by ref and reports failure through its result, so any error
        /// fails the test here.
        /// </summary>
        private static List<GeometricShape> Profile(ExtrudeFeatureObject board)
        {
            IList<GeometricShape> profile = null;
            string error = null;
            Assert.True(board.GetProfile(ref profile, ref error, false, false));
            return profile.ToList();
        }

        [Fact]
        public void Moving_an_outline_edge_edits_the_board_sketch_in_place()
        {
            var (board, document, _) = Board();
            var outline = new ComplexShape { Shapes = Profile(board).ToArray() };

            // The right edge moves out by 20000: the core removes the three changed lines and adds the new ones.
            Assert.True(Service().ModifySketch(document, outline, new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 120000, 80000) } },
                new SketchChangesApplicator(board, null)));

            var lines = Profile(board).Cast<PolylineShape>().Select(l => l.Points).ToList();
            Assert.Equal(4, lines.Count);
            Assert.Contains(new[] { new BoardPoint(120000, 0), new BoardPoint(120000, 80000) }, lines);
            // The extrusion follows the edited sketch, so its box widens to the moved edge.
            Assert.Equal(120000, board.BoundingBox.MaxPoint.X);
        }

        [Fact]
        public void A_corner_fillet_rounds_the_outline_sketch_and_its_3D_feature_goes()
        {
            var (board, document, owner) = Board();
            // At the corner (100000, 80000), its radius 5000.
            var fillet = Corner(owner, "Fillet", 0.0254, 0.02032, 0.00127);

            Assert.True(Apply(document, board));

            var profile = Profile(board);
            // There is only one arc. The fillet at (100000, 80000) with radius 5000 has its centre
            // 5000 in from both edges, at (95000, 75000).
            var arc = Assert.Single(profile.OfType<ArcShape>());
            Assert.Equal(new BoardPoint(95000, 75000), arc.Center);
            // The host side sketch keeps the radius in centimetres: 0.00127, compared to eight
            // places.
            Assert.Equal(0.00127, owner.Features.Single(f => f.Kind == "Extrude").Profile.Geometry.OfType<global::Fusion.StandIn.SketchArc>().Single().Radius, 8);
            Assert.Equal(new[] { new BoardPoint(100000, 75000), new BoardPoint(95000, 80000) }, new[] { arc.GetStartPoint(), arc.GetEndPoint() });
            // The two corner lines now end where the arc meets them; the other two are as drawn.
            var lines = profile.OfType<PolylineShape>().Select(l => l.Points).ToList();
            Assert.Contains(new[] { new BoardPoint(100000, 0), new BoardPoint(100000, 75000) }, lines);
            Assert.Contains(new[] { new BoardPoint(95000, 80000), new BoardPoint(0, 80000) }, lines);
            Assert.Equal(4, lines.Count);
            // The 3D fillet is removed once it is drawn into the sketch.
            Assert.True(fillet.IsDeleted);
        }

        [Fact]
        public void A_chamfer_cuts_the_corner_and_a_fillet_too_large_for_its_lines_leaves_the_sketch_and_feature()
        {
            var (board, document, owner) = Board();
            // At the corner (0, 0), 3000 and 6000 along its lines; a fillet of 90000 at (100000, 0).
            var chamfer = Corner(owner, "Chamfer", 0, 0, 0.000762);
            chamfer.Parameters["DistanceTwo"] = 0.001524;
            // 0.02286 cm is 90000 units, which is longer than the 80000 right edge at that corner.
            var tooLarge = Corner(owner, "Fillet", 0.0254, 0, 0.02286);

            Assert.True(Apply(document, board));

            var lines = Profile(board).Cast<PolylineShape>().Select(l => l.Points).ToList();
            // Five lines: the four edges, two of them shortened at the chamfer, plus the chamfer
            // itself. There is no arc, because the oversized fillet is not drawn.
            Assert.Equal(5, lines.Count);
            Assert.Contains(lines, l => l.Contains(new BoardPoint(3000, 0)) && l.Contains(new BoardPoint(0, 6000)));
            Assert.Contains(lines, l => l.Contains(new BoardPoint(100000, 0)) && l.Contains(new BoardPoint(3000, 0)));
            Assert.True(chamfer.IsDeleted);
            // The fillet that did not fit stays in the timeline.
            Assert.False(tooLarge.IsDeleted);
        }
    }
}
