/*
 * Tests that the composed design export service writes a board as an IDX (EDMD) XML data set.
 * Compose builds the service from the core assembly's catalog and adds a mocked geometry service.
 * Each test exports a BoardDesignData into a memory stream, rewinds it, and queries the XML by
 * namespace, element name and id attribute.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

public class IdxExportTests
{
    /// <summary>
    /// Elements are looked up as namespace plus local name, so a query without these namespaces
    /// finds nothing and returns null.
    /// </summary>
    private static readonly XNamespace Foundation = "http://www.prostep.org/ecad-mcad/edmd/2.0/foundation";
    private static readonly XNamespace Property = "http://www.prostep.org/ecad-mcad/edmd/2.0/property";

    private static IDesignExportService Compose()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var geometry = new Mock<IBoardGeometryService>();
        // Polylines come back unchanged, whatever the tolerance, so the outline reaches the writer
        // with all its points.
        geometry.Setup(g => g.SimplifyPolyline(It.IsAny<PolylineShape>(), It.IsAny<int>())).Returns((PolylineShape p, int e) => p);
        // Each hole becomes a circle of its own diameter at its own location, e.g. H1 below gives
        // a 3000-wide circle at (10000, 10000).
        geometry.Setup(g => g.GetHoleShape(It.IsAny<BoardHole>()))
            .Returns((BoardHole h) => new CircleShape { Center = h.Location, Diameter = h.Diameter });
        // The mock must be registered before GetExportedValue, because the catalog's parts that
        // import the geometry service are composed at that call.
        container.ComposeExportedValue(geometry.Object);
        return container.GetExportedValue<IDesignExportService>();
    }

    /// <summary>
    /// A 100000 by 50000 rectangle given as four corners, with the first point not repeated.
    /// </summary>
    private static ComplexShape Outline() => new ComplexShape
    {
        Shapes = new GeometricShape[] { new PolylineShape { Points = new[] { new BoardPoint(0, 0, 0), new BoardPoint(100000, 0, 0), new BoardPoint(100000, 50000, 0), new BoardPoint(0, 50000, 0) } } }
    };

    [Fact]
    public void BoardIsWrittenAsIdxDataSet()
    {
        var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", HoleType = HoleType.Round, Diameter = 3000, IsPlated = true, Location = new BoardPoint(10000, 10000, 0) };
        // The board has one hole and no component types or cutouts.
        var board = new BoardDesignData(new BoardComponentType[0], new[] { hole }, new BoardCutout[0], false)
        {
            BoardOutline = Outline(),
            BoardThickness = 16000,
            BoardLayers = new System.Collections.Generic.List<BoardLayer>(),
        };
        var stream = new MemoryStream();

        Compose().ExportDesign(board, stream);

        // XDocument.Load reads from the current position, which is at the end after the export.
        stream.Position = 0;
        var xml = XDocument.Load(stream).Root;
        Assert.Equal(Foundation + "EDMDDataSet", xml.Name);
        var body = xml.Element(Foundation + "Body");
        // Gathers the ObjectName of every property key anywhere in the document.
        var keys = xml.Descendants(Property + "Key").Select(k => (string)k.Element(Foundation + "ObjectName")).ToList();
        Assert.Contains("IDX_VERSION", keys);
        // The hole's feature id begins with its designator.
        Assert.Contains(body.Elements(Foundation + "InterStratumFeature"), f => ((string)f.Attribute("id")).StartsWith("H1"));
        // The outline's four corners, as points in the board's unit.
        Assert.True(body.Elements(Foundation + "CartesianPoint").Count() >= 4);
        // No element anywhere may carry an attribute whose local name is nil, in any namespace.
        Assert.DoesNotContain(xml.DescendantsAndSelf(), e => e.Attributes().Any(a => a.Name.LocalName == "nil"));
    }

    [Fact]
    public void OnlyTheEmptyPlaneLayerTakesTheBoardOutline()
    {
        // A 4000 by 4000 square inside the outline, given to PWR only.
        var copper = new PolylineShape { Points = new[] { new BoardPoint(1000, 1000, 0), new BoardPoint(5000, 1000, 0), new BoardPoint(5000, 5000, 0), new BoardPoint(1000, 5000, 0) } };
        var board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardOutline = Outline(),
            BoardThickness = 16000,
            LayersExportMode = LayersExportMode.External,
            // Written bottom first: the copper-bearing PWR plane, then the empty GND plane.
            BoardLayers = new System.Collections.Generic.List<BoardLayer>
            {
                new BoardLayer { Name = "GND", LayerType = BoardLayerType.Plane, LayerPosition = BoardLayerPosition.Internal, Thickness = 350 },
                new BoardLayer { Name = "PWR", LayerType = BoardLayerType.Plane, LayerPosition = BoardLayerPosition.Internal, Thickness = 350 },
            },
            CopperRegions = new System.Collections.Generic.List<BoardCopperRegion> { new BoardCopperRegion("PWR", copper) },
        };
        var stream = new MemoryStream();

        Compose().ExportDesign(board, stream);

        stream.Position = 0;
        // Only the Body's direct children are read; one without an id gives null.
        var ids = XDocument.Load(stream).Root.Element(Foundation + "Body").Elements().Select(e => (string)e.Attribute("id")).ToList();
        // GND has no copper region, so it gets a single shape element named after the layer; PWR's
        // region is written with its index 0 in the id instead.
        Assert.Contains("GND_SHAPE_ELEMENT", ids);
        Assert.DoesNotContain("PWR_SHAPE_ELEMENT", ids);
        Assert.Contains("PWR_SHAPE_0_SHAPE_ELEMENT", ids);
    }

    [Fact]
    public void BottomComponentAtFortyFiveDegreesIsPlacedMirroredNotFlattened()
    {
        // One triangle footprint, 5000 high, with one component placed on the bottom at 45
        // degrees.
        var type = new BoardComponentType { Id = "SOIC8", BodyShape = new ComponentBodyShape { Shape = new PolylineShape { Points = new[] { new BoardPoint(-2000, -2000, 0), new BoardPoint(2000, -2000, 0), new BoardPoint(2000, 2000, 0) } }, Height = 5000 } };
        type.Components.Add(new BoardComponent { Id = "C-1", Designator = "U1", ComponentType = type, Location = new BoardPoint(30000, 20000, 0), Rotation = 45, Placement = BoardComponentPlacement.Bottom });
        var board = new BoardDesignData(new[] { type }, new BoardHole[0], new BoardCutout[0], false)
        {
            BoardOutline = Outline(),
            BoardThickness = 16000,
            BoardLayers = new System.Collections.Generic.List<BoardLayer>(),
        };
        var stream = new MemoryStream();

        Compose().ExportDesign(board, stream);

        stream.Position = 0;
        // Single fails unless exactly one Transformation with an xx cell is written, the
        // component's placement.
        var matrix = XDocument.Load(stream).Descendants().Single(e => e.Name.LocalName == "Transformation" && e.Elements().Any(x => x.Name.LocalName == "xx"));
        // Cells are found by local name, whatever their namespace, and parsed as doubles.
        double Cell(string name) => (double)matrix.Elements().Single(x => x.Name.LocalName == name);
        // A bottom placement is a mirror of the rotation: determinant -1 (it was 0 at 45 degrees).
        Assert.Equal(-1, Cell("xx") * Cell("yy") - Cell("xy") * Cell("yx"), 6);
    }
}
