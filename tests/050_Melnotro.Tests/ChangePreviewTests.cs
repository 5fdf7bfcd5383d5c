using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CreoApp.CreoHost;
using CreoStandIn;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>
    /// A pull's change preview in Creo: the shared change indication service (022, as the add-in's catalog holds it)
    /// asks the add-in's indication service, which draws the changed object into the board part on the stand-in
    /// session (stubs/CreoHost), and makes it blink.
    /// </summary>
    public class ChangePreviewTests
    {
        /// <summary>
        /// Name of the part model that both the preview features and the assertions look up.
        /// </summary>
        private const string Board = "PREVIEW_BOARD";
        private const int SketchedCurve = 949, Extrude = 917, Arc = 4, Line = 2;

        [Fact]
        public void The_moved_hole_blinks_in_the_board_part_and_the_next_preview_replaces_it()
        {
            var errors = new Mock<IErrorHandlingService>();
            // Without this setup the mock's Logger would be null for any code that logs through
            // the error service.
            errors.Setup(e => e.Logger).Returns(LogManager.GetLogger("050.Tests"));
            CreoSession.OpenModel(Board, (int)ProModel.MdlType.PRO_PART, Path.GetTempPath());
            // The part is taken as the current model, so this must come straight after its
            // OpenModel and before the assembly is opened.
            var part = ProModel.GetCurrent().AsPart();
            foreach (var plane in new[] { "FRONT", "RIGHT", "TOP" })
                CreoSession.AddFeature(Board, 2, 923, plane);
            CreoSession.OpenModel("PREVIEW_ASM", (int)ProModel.MdlType.PRO_ASSEMBLY, Path.GetTempPath());
            var assembly = ProModel.GetCurrent().AsAssembly();
            // Places the board part in the assembly, so the context below has both an assembly and
            // a board outline part.
            CreoSession.AddFeature("PREVIEW_ASM", 1, 1000, Board, Board, 2);

            var context = new BoardContext { Assembly = assembly, BoardOutlinePart = part };
            var hole = new BoardHole { Designator = "H1", Diameter = 1200, Location = new BoardPoint(10000, 10000, 0) };
            var cutout = new BoardCutout { Designator = "C1", Shape = Rectangle(30000, 0, 40000, 5000) };
            // The current design has H1 at (10000, 10000) and C1 spanning x 30000 to 40000; the
            // incoming one has H1 at (20000, 10000) and C1 reaching x 50000.
            var current = new CreoBoardDesignData(context, new BoardComponentType[0], new[] { hole }, new[] { cutout }, new BoardArea[0], errors.Object) { BoardThickness = 16000 };
            var incoming = new BoardDesignData(new BoardComponentType[0],
                new[] { new BoardHole { Designator = "H1", Diameter = 1200, Location = new BoardPoint(20000, 10000, 0) } },
                new[] { new BoardCutout { Designator = "C1", Shape = Rectangle(30000, 0, 50000, 5000) } }, false) { BoardThickness = 16000 };
            var preview = new IndicationContext { CurrentDesignData = current, NewDesignData = incoming };

            // The core assembly supplies the shared change indication service, and the add-in's
            // BlinkedIndicationService is added by name; GetType with throwOnError true fails here
            // if that name does not resolve.
            var container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly),
                new TypeCatalog(typeof(CreoBoardDesignData).Assembly.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.BlinkedIndicationService", true))));
            // The container exports itself, so parts that import a CompositionContainer can be
            // satisfied.
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(errors.Object);
            var indication = container.GetExportedValue<IChangeIndicationService>();
            // Converts board units to the part's Creo units, so the expected values are computed
            // the same way the drawing code's values would be.
            var units = new GeometryTransformService(part);

            indication.ShowChangesPreview(preview, new[] { new DesignChangeItem { ObjectDesignator = "H1", ObjectType = DataChangeObjectType.Hole, ChangeType = DataChangeType.Updated } });

            var (sketch, extrude) = PreviewFeatures();
            // The hole where the incoming design puts it (a circle is sketched as two half arcs).
            var arcs = CreoSession.SketchEntities(Board, sketch).Where(e => e.Item1 == Arc).Select(e => e.Item2).ToList();
            // Two arcs, one per half of the hole's circle.
            Assert.Equal(2, arcs.Count);
            // Entries 0 and 1 are checked against the incoming centre (20000, 10000) and entry 4
            // against the radius, half of the 1200 diameter, which is 600.
            Assert.All(arcs, arc => Assert.Equal(new[] { units.AdToCreo(20000), units.AdToCreo(10000), units.AdToCreo(600) },
                new[] { arc[0], arc[1], arc[4] }, new ToleranceComparer()));
            // Half transparency means the preview is showing.
            Assert.Equal(0.5, CreoSession.SurfaceTransparency(Board, extrude));
            // The change indication's timer hides it after a quarter of its period.
            var watch = Stopwatch.StartNew();
            // Pumps Windows messages so that a timer driven by the message loop can tick; the 5000
            // ms cap ends the wait, and the assert that follows reports the failure.
            while (CreoSession.SurfaceTransparency(Board, extrude) != 1 && watch.ElapsedMilliseconds < 5000)
                System.Windows.Forms.Application.DoEvents();
            Assert.Equal(1, CreoSession.SurfaceTransparency(Board, extrude));

            indication.ShowChangesPreview(preview, new[] { new DesignChangeItem { ObjectDesignator = "C1", ObjectType = DataChangeObjectType.Cutout, ChangeType = DataChangeType.ShapeChanged } });

            var (nextSketch, _) = PreviewFeatures();
            // The first preview's sketch and extrusion are gone, so the new preview replaced them
            // instead of adding to them.
            Assert.DoesNotContain(CreoSession.Features(Board), f => f.Item1 == sketch || f.Item1 == extrude);
            var lines = CreoSession.SketchEntities(Board, nextSketch).Where(e => e.Item1 == Line).Select(e => e.Item2).ToList();
            // The widest x among the line endpoints is the incoming cutout's right edge (50000),
            // not the current one (40000).
            Assert.Equal(units.AdToCreo(50000), lines.Max(l => Math.Max(l[0], l[2])), 6);
        }

        /// <summary>The board part's one preview: its sketch and the surface extruded from it.</summary>
        private static (int sketch, int extrude) PreviewFeatures()
        {
            // Exactly two tagged features are expected, which also catches leftovers from an
            // earlier preview.
            var previews = CreoSession.Features(Board).Where(f => f.Item3 == "Preview_indication").ToList();
            Assert.Equal(2, previews.Count);
            return (previews.Single(f => f.Item2 == SketchedCurve).Item1, previews.Single(f => f.Item2 == Extrude).Item1);
        }

        /// <summary>
        /// Compares doubles within 1e-6, because unit conversion does not give exact values.
        /// </summary>
        private sealed class ToleranceComparer : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-6;
            /// <summary>
            /// A constant hash keeps every value in the same bucket, so Equals alone decides
            /// equality, which a tolerance comparison needs.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }

        /// <summary>
        /// Five points, the last repeating the first, so the outline is closed.
        /// </summary>
        private static PolylineShape Rectangle(int x0, int y0, int x1, int y1) => new PolylineShape
        {
            Points = new[] { new BoardPoint(x0, y0, 0), new BoardPoint(x1, y0, 0), new BoardPoint(x1, y1, 0), new BoardPoint(x0, y1, 0), new BoardPoint(x0, y0, 0) }
        };
    }
}
