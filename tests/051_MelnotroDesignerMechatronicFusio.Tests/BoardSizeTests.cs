/*
 * Pulls a board given in millimetres into a new Fusion document and checks that the body in the
 * host has its real size in centimetres. The lengths enter the design data through the measurement
 * units service composed from the detection's assembly. The changes come from
 * BoardConstructorTests.Detection against an empty design, and the test then measures the host's
 * extrude and its profile lines.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    public class BoardSizeTests
    {
        [Fact]
        public void A_pulled_board_is_built_at_its_real_size_in_centimetres()
        {
            // A 50.8 x 38.1 mm board, 1.6 mm thick, in millimetres as its design gives it; its lengths as 022's import
            // takes them into the design data.
            var units = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly)).GetExportedValue<IMeasurementUnitsService>();
            // Converts millimetres into board coordinates with the composed units service, the
            // conversion the import applies; the host then works in centimetres, so 50.8 mm must
            // come out as 5.08.
            int Mm(double value) => units.UnitToCoord(BoardUnitType.mm, value);
            IDesignData board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
            {
                Unit = BoardUnitType.mm,
                BoardThickness = Mm(1.6),
                CopperLayers = new List<BoardCopperLayer>(),
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] {
                    new BoardPoint(0, 0), new BoardPoint(Mm(50.8), 0), new BoardPoint(Mm(50.8), Mm(38.1)), new BoardPoint(0, Mm(38.1)), new BoardPoint(0, 0) } } } },
            };

            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Board size", true);
            // A first pull, found against an empty design, so the whole outline is created in the
            // document.
            new BoardConstructor(new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object, new BoardGeometryService(), null, null, null)
                .ApplyBoardChanges(board, BoardConstructorTests.Detection().DetectDesignChanges(board, BoardConstructorTests.Empty), document, null);

            // The board's body in the host: its extrude and the lines of its profile sketch, in centimetres.
            var owner = global::Fusion.StandIn.Application.Instance.ActiveDocument.AllOccurrences().Single(o => o.Name == "Board");
            var extrude = owner.Features.Single(f => f.Kind == "Extrude");
            // Each profile curve is cast to a sketch line; the outline is a single polyline, so
            // each of its segments is a line.
            var lines = extrude.Profile.Geometry.Cast<global::Fusion.StandIn.SketchLine>().ToList();
            var xs = lines.SelectMany(l => new[] { l.StartX, l.EndX }).ToList();
            var ys = lines.SelectMany(l => new[] { l.StartY, l.EndY }).ToList();
            // Width and height are taken as the spread of all line end points, so the result does
            // not depend on where the sketch sits: 50.8 mm gives 5.08 cm and 38.1 mm gives 3.81
            // cm, compared to five decimal places.
            Assert.Equal(5.08, xs.Max() - xs.Min(), 5);
            Assert.Equal(3.81, ys.Max() - ys.Min(), 5);
            // The extrude distance is the board thickness, 1.6 mm being 0.16 cm.
            Assert.Equal(0.16, extrude.Distance, 5);
        }
    }
}
