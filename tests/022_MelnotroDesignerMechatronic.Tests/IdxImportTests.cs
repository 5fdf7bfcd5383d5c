using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

public class IdxImportTests
{
    [Fact]
    public void ExportedBoardIsReadBack()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var geometry = new Mock<IBoardGeometryService>();
        geometry.Setup(g => g.SimplifyPolyline(It.IsAny<PolylineShape>(), It.IsAny<int>())).Returns((PolylineShape p, int e) => p);
        geometry.Setup(g => g.GetHoleShape(It.IsAny<BoardHole>())).Returns((BoardHole h) => new CircleShape { Center = h.Location, Diameter = h.Diameter });
        container.ComposeExportedValue(geometry.Object);

        var corners = new[] { new BoardPoint(0, 0, 0), new BoardPoint(100000, 0, 0), new BoardPoint(100000, 50000, 0), new BoardPoint(0, 50000, 0) };
        var type = new BoardComponentType { Id = "SOIC8", BodyShape = new ComponentBodyShape { Shape = new PolylineShape { Points = new[] { new BoardPoint(-2000, -2000, 0), new BoardPoint(2000, -2000, 0), new BoardPoint(2000, 2000, 0) } }, Height = 5000 } };
        type.Components.Add(new BoardComponent { Id = "C-1", Designator = "U1", ComponentType = type, Location = new BoardPoint(30000, 20000, 0), Rotation = 90, Placement = BoardComponentPlacement.Bottom });
        var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "ID7", HoleType = HoleType.Round, Diameter = 3000, IsPlated = true, Location = new BoardPoint(10000, 10000, 0) };
        var board = new BoardDesignData(new[] { type }, new[] { hole }, new BoardCutout[0], false)
        {
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = corners } } },
            BoardThickness = 16000,
            BoardLayers = new System.Collections.Generic.List<BoardLayer>(),
        };
        var stream = new MemoryStream();
        container.GetExportedValue<IDesignExportService>().ExportDesign(board, stream);
        stream.Position = 0;

        var design = container.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());

        Assert.Equal(16000, design.BoardThickness);
        Assert.Equal(corners, ((PolylineShape)design.BoardOutline.Shapes.Single()).Points.Take(4));
        var readHole = design.Holes.Single();
        Assert.Equal(new object[] { "H1", "ID7", HoleType.Round, 3000, true, new BoardPoint(10000, 10000, 0) },
            new object[] { readHole.Designator, readHole.UniqueID, readHole.HoleType, readHole.Diameter, readHole.IsPlated, readHole.Location });
        var u1 = (BoardComponent)design.GetBoardObjectByDesignator("U1");
        Assert.Equal(new object[] { "SOIC8", new BoardPoint(30000, 20000, 0), 90.0, BoardComponentPlacement.Bottom, 5000 },
            new object[] { u1.ComponentType.Id, u1.Location, u1.Rotation, u1.Placement, u1.ComponentType.BodyShape.Height });
    }
}
