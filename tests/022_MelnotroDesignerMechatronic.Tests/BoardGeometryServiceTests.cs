/*
 * Integration tests that compose the core's MEF catalog and use the real geometry, change
 * detection and export services. Compose exports the container itself plus mocked host services;
 * PreprocessShape passes shapes through unchanged and the host reports SolidWorks. The tests check
 * that a cutout turned a full revolution is no change while a moved one is. They also check that
 * the precise bounding box follows an arc's real sweep while the fast one covers its whole circle,
 * and that a slot hole exports as two half-circle arcs.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

public class BoardGeometryServiceTests
{
    // The core's catalog as the hosts load it: the geometry service comes from the catalog, not from a mock.
    private static CompositionContainer Compose()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var shapes = new Mock<IDesignShapeService>();
        // Identity preprocessing keeps the shapes exactly as the test builds them.
        shapes.Setup(s => s.PreprocessShape(It.IsAny<GeometricShape>())).Returns((GeometricShape s) => s);
        var hosting = new Mock<IHostingEnvironmentService>();
        hosting.SetupGet(h => h.HostApp).Returns(HostingApplicationType.SolidWorks);
        // The container is exported as a value, so parts importing it can be composed.
        container.ComposeExportedValue(container);
        container.ComposeExportedValue(shapes.Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(hosting.Object);
        container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
        container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
        container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
        return container;
    }

    private static BoardCutout Cutout(string designator, int x, double rotation)
    {
        // A closed 500 × 500 square whose last point repeats the first.
        var square = new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(500, 0), new BoardPoint(500, 500), new BoardPoint(0, 500), new BoardPoint(0, 0) } };
        return new BoardCutout { Designator = designator, OriginalDesignator = designator, Shape = new ComplexShape { Shapes = new GeometricShape[] { square } }, Location = new BoardPoint(x, 0, 0), Rotation = rotation };
    }

    [Fact]
    public void MovedCutoutIsReportedAndAFullTurnIsTheSamePlacement()
    {
        var detection = Compose().GetExportedValue<IDesignChangeDetectionService>();
        var oldBoard = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new[] { Cutout("C1", 1000, 0), Cutout("C2", 3000, 0) }, false);
        // C1 changes only from 0° to 360°, which must compare as equal, while C2 moves 500 along
        // X.
        var newBoard = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new[] { Cutout("C1", 1000, 360), Cutout("C2", 3500, 0) }, false);

        var changes = detection.DetectDesignChanges(newBoard, oldBoard).SelectMany(vm => vm.Changes).ToList();

        Assert.DoesNotContain(changes, c => c.ObjectDesignator == "C1");
        // OldPlacement keeps the previous location, X = 3000.
        Assert.Contains(changes, c => c.ObjectDesignator == "C2" && c.ChangeType == DataChangeType.Updated && c.OldPlacement.Location.X == 3000);
    }

    [Fact]
    public void OutlineBoundingBoxFollowsTheArcSweepOnlyWhenPrecise()
    {
        var geometry = Compose().GetExportedValue<IBoardGeometryService>();
        // A 1000 x 1000 board whose right edge bulges out as an arc around (0, 500): radius 1118, reaching x = 1118.
        var radius = (int)Math.Round(Math.Sqrt(1000 * 1000 + 500 * 500));
        // atan2(500, 1000) ≈ 26.57°, so the arc runs from about −26.57° through 0° to 26.57°.
        var sweep = Math.Atan2(500, 1000) * 180 / Math.PI;
        var outline = new ComplexShape
        {
            Shapes = new GeometricShape[]
            {
                new PolylineShape { Points = new[] { new BoardPoint(0, 1000), new BoardPoint(0, 0), new BoardPoint(1000, 0) } },
                new ArcShape { Center = new BoardPoint(0, 500), Radius = radius, StartAngle = -sweep, EndAngle = sweep },
                new PolylineShape { Points = new[] { new BoardPoint(1000, 1000), new BoardPoint(0, 1000) } },
            }
        };

        var precise = geometry.GetShapeBoundingBox2(outline, true);
        var fast = geometry.GetShapeBoundingBox(outline);

        Assert.Equal(new BoardPoint(0, 0), precise.Location);
        // The width is the arc's reach at 0°, x = 1118, and the height is the 1000 of the straight
        // edges.
        Assert.Equal(new BoardPoint(radius, 1000), precise.Size);
        // The fast box spans the arc's whole circle: center (0, 500) minus 1118 gives (−1118,
        // −618), and its size is 2236 on both axes.
        Assert.Equal(new BoardPoint(-radius, 500 - radius), fast.Location);
        Assert.Equal(new BoardPoint(2 * radius, 2 * radius), fast.Size);
    }
    [Fact]
    public void SlotHoleIsExportedAsAStadiumOfItsSize()
    {
        var export = Compose().GetExportedValue<IDesignExportService>();
        var slot = new BoardHole { Designator = "H1", OriginalDesignator = "H1", HoleType = HoleType.Slot, Size = new BoardPoint(5000, 2000, 0), Location = new BoardPoint(10000, 10000, 0) };
        var outline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(50000, 0), new BoardPoint(50000, 50000), new BoardPoint(0, 50000) } } } };
        var board = new BoardDesignData(new BoardComponentType[0], new[] { slot }, new BoardCutout[0], false)
        {
            BoardOutline = outline, BoardThickness = 16000, BoardLayers = new System.Collections.Generic.List<BoardLayer>(),
        };
        var stream = new MemoryStream();

        export.ExportDesign(board, stream);

        // Rewound so that XDocument.Load reads the export from its start.
        stream.Position = 0;
        // Arcs are picked by local name and by an id starting with the hole designator, so XML
        // namespaces do not matter.
        var arcs = XDocument.Load(stream).Descendants().Where(e => e.Name.LocalName == "Arc" && ((string)e.Attribute("id")).StartsWith("H1")).ToList();
        Assert.Equal(2, arcs.Count);
        // Returns the text of the Value child under the first descendant whose id attribute equals
        // the given name.
        string Value(XElement arc, string id) => (string)arc.Descendants().First(p => (string)p.Attribute("id") == id).Elements().First(v => v.Name.LocalName == "Value");
        // The radius is half the slot's 2000 width.
        Assert.All(arcs, a => Assert.Equal("1000", Value(a, "Radius")));
        // Half circles around the ends of the 3000 long straight part, in outline order.
        Assert.Equal(new[] { "1500", "-1500" }, arcs.Select(a => Value(a, "CenterX")));
    }
}
