/*
 * Round-trip tests of the design export and import services. Each test builds a BoardDesignData in
 * memory, exports it into a MemoryStream, rewinds the stream and imports it again. The read-back
 * parts are then compared with the originals. Most comparisons go through Text, which serializes
 * both sides to JSON, so any public property lost or changed anywhere in the nested objects fails
 * the assert. The last test composes its own container and checks chosen fields one by one.
 * Compose builds a new container for every round trip, so no test shares composed parts with
 * another.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>
    /// Builds the composition container from the catalog of the assembly that holds
    /// DesignChangesPolicy. It adds a Moq IBoardGeometryService as an exported value, so any part
    /// that imports the geometry service gets these set-ups.
    /// </summary>
    private static CompositionContainer Compose()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var geometry = new Mock<IBoardGeometryService>();
        // Simplification hands back the same polyline whatever tolerance is passed, so exported
        // outlines keep every point. That lets the JSON comparisons match exactly.
        geometry.Setup(g => g.SimplifyPolyline(It.IsAny<PolylineShape>(), It.IsAny<int>())).Returns((PolylineShape p, int e) => p);
        // A hole's shape is a circle with the hole's own centre and diameter. For example, a
        // 3000-wide hole at (10000, 10000) becomes a CircleShape with Center (10000, 10000) and
        // Diameter 3000.
        geometry.Setup(g => g.GetHoleShape(It.IsAny<BoardHole>())).Returns((BoardHole h) => new CircleShape { Center = h.Location, Diameter = h.Diameter });
        container.ComposeExportedValue(geometry.Object);
        return container;
    }

    /// <summary>
    /// Export and import run on one container. Writing into the MemoryStream moves its position to
    /// the end of the data, so the rewind before ImportDesign is what lets the import read from the
    /// first byte.
    /// </summary>
    private static IDesignData RoundTrip(BoardDesignData board)
    {
        var container = Compose();
        var stream = new MemoryStream();
        container.GetExportedValue<IDesignExportService>().ExportDesign(board, stream);
        stream.Position = 0;
        return container.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
    }

    /// <summary>
    /// Smallest board the tests use: a 100000 by 50000 rectangular outline, thickness 16000, no
    /// holes, no cutouts and an empty layer list. The component types passed in become the board's
    /// types.
    /// </summary>
    private static BoardDesignData Board(params BoardComponentType[] types) =>
        new BoardDesignData(types, new BoardHole[0], new BoardCutout[0], false)
        {
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 100000, 50000) } },
            BoardThickness = 16000,
            BoardLayers = new List<BoardLayer>(),
        };

    /// <summary>
    /// Gives the four corners in order (x1,y1), (x2,y1), (x2,y2), (x1,y2), without repeating the
    /// first one. For example, Rectangle(0, 0, 100000, 50000) yields (0,0), (100000,0),
    /// (100000,50000), (0,50000).
    /// </summary>
    private static PolylineShape Rectangle(int x1, int y1, int x2, int y2) =>
        new PolylineShape { Points = new[] { new BoardPoint(x1, y1, 0), new BoardPoint(x2, y1, 0), new BoardPoint(x2, y2, 0), new BoardPoint(x1, y2, 0) } };

    /// <summary>The objects' public properties, nested, as text: equal texts are equal objects.</summary>
    private static string Text(object value) => Newtonsoft.Json.JsonConvert.SerializeObject(value);

    [Fact]
    public void KeepoutsAndVariantsAreReadBackAsWritten()
    {
        // One type carries every optional part under test: company id, a property pair, and a body
        // with height and 3D model data. Its single component R1 is added through the type's
        // Components list.
        var type = new BoardComponentType { Id = "R0603", CompanyComponentId = "CMP-1", Properties = new[] { Tuple.Create("Value", "10k") },
            BodyShape = new ComponentBodyShape { Shape = Rectangle(-800, -400, 800, 400), Height = 500, ModelData = new Board3dBodyModelData { ModelDisplayName = "r0603", ModelFileHash = "AB12", ModelFileExtension = ".step" } } };
        type.Components.Add(new BoardComponent { Id = "C-1", Designator = "R1", ComponentType = type, Location = new BoardPoint(5000, 5000, 0) });
        // This alternate type is placed only in the variants library, not among the board's types.
        var alternate = new BoardComponentType { Id = "R0805", BodyShape = new ComponentBodyShape { Shape = Rectangle(-1000, -600, 1000, 600), Height = 600 } };
        var board = Board(type);
        // One rectangular keepout on the top side and one circular keepout on both sides, so both
        // shape kinds and two placements are covered.
        board.BoardKeepouts = new[]
        {
            new BoardKeepout { Shape = Rectangle(10000, 10000, 20000, 20000), Placement = BoardComponentPlacement.Top },
            new BoardKeepout { Shape = new CircleShape { Center = new BoardPoint(60000, 25000, 0), Diameter = 8000 }, Placement = BoardComponentPlacement.Both },
        };
        // One variant holding an alternate-part variation that refers to the library type R0805,
        // and a not-fitted variation that refers to R0603.
        board.Variants = new BoardVariants
        {
            ComponentTypeVariantLibrary = new List<BoardComponentType> { alternate },
            Variants = new[]
            {
                new BoardVariant { Name = "Low", Description = "low cost", Variations = new[]
                {
                    new ComponentVariation { Designator = "R1", VariantKind = ComponentVariation.Kind.Alternate, ComponentTypeId = "R0805", Location = new BoardPoint(5000, 5000, 0), Rotation = 90, Placement = BoardComponentPlacement.Top },
                    new ComponentVariation { Designator = "R2", VariantKind = ComponentVariation.Kind.NotFitted, ComponentTypeId = "R0603", Location = new BoardPoint(7000, 5000, 0) },
                } },
            },
        };

        var design = RoundTrip(board);

        // The JSON texts must be identical, so the order of keepouts and of variations has to
        // survive the round trip as well.
        Assert.Equal(Text(board.BoardKeepouts), Text(design.BoardKeepouts));
        Assert.Equal(Text(board.Variants), Text(design.Variants));
        // Single also checks that R0805, which exists only in the variants library, does not come
        // back as a board component type.
        Assert.Equal(Text(type.BodyShape), Text(design.ComponentTypes.Single().BodyShape));
        // The three values are packed into one object array so that a single assert shows all of
        // them when it fails.
        Assert.Equal(new object[] { "CMP-1", "Value", "10k" }, new object[] { design.ComponentTypes.Single().CompanyComponentId, design.ComponentTypes.Single().Properties[0].Item1, design.ComponentTypes.Single().Properties[0].Item2 });
    }

    [Fact]
    public void LayersAndCopperAreReadBackAsWritten()
    {
        var board = Board();
        // Layers are exported in External mode. The stack-up adds up to the board thickness: 1400
        // + 13200 + 1400 = 16000.
        board.LayersExportMode = LayersExportMode.External;
        board.BoardLayers = new List<BoardLayer>
        {
            new BoardLayer { Name = "Top Layer", LayerType = BoardLayerType.Mixed, LayerPosition = BoardLayerPosition.Top, Thickness = 1400, PlatformLayerID = 1 },
            new BoardLayer { Name = "Core", LayerType = BoardLayerType.Dielectric, LayerPosition = BoardLayerPosition.Internal, Thickness = 13200 },
            new BoardLayer { Name = "Bottom Layer", LayerType = BoardLayerType.Mixed, LayerPosition = BoardLayerPosition.Bottom, Thickness = 1400, PlatformLayerID = 32 },
        };
        board.CopperLayers = new List<BoardCopperLayer> { new BoardCopperLayer("Top Layer", 1, 1400, "regions", new[] { new Board3dBodyModelData { ModelDisplayName = "top", ModelFileHash = "FF" } }) };
        // The first region is a polygon with one rectangular inner shape. The second is a
        // bottom-side circle typed as a pad, so both constructor forms and the region type are
        // round-tripped.
        board.CopperRegions = new List<BoardCopperRegion>
        {
            new BoardCopperRegion("Top Layer", Rectangle(1000, 1000, 30000, 20000), new List<GeometricShape> { Rectangle(5000, 5000, 8000, 8000) }),
            new BoardCopperRegion("Bottom Layer", new CircleShape { Center = new BoardPoint(40000, 10000, 0), Diameter = 2000 }) { RegionType = BoardCopperRegionType.Pad },
        };
        // A three-point track with a bend at (9000, 40000) tests that interior points are kept in
        // order, not just the ends.
        board.Tracks = new[] { new BoardTrack { LayerName = "Bottom Layer", NetName = "GND", Width = 250, Points = new[] { new BoardPoint(1000, 40000, 0), new BoardPoint(9000, 40000, 0), new BoardPoint(9000, 45000, 0) } } };
        board.Vias = new[] { new BoardVia { Location = new BoardPoint(50000, 30000, 0), CopperDiameter = 1200, HoleDiameter = 600, StartLayerName = "Top Layer", EndLayerName = "Bottom Layer" } };

        var design = RoundTrip(board);

        Assert.Equal(Text(board.BoardLayers), Text(design.BoardLayers));
        Assert.Equal(Text(board.CopperLayers), Text(design.CopperLayers));
        Assert.Equal(Text(board.CopperRegions), Text(design.CopperRegions));
        Assert.Equal(Text(board.Tracks), Text(design.Tracks));
        Assert.Equal(Text(board.Vias), Text(design.Vias));
        // The via's hole the export adds for MCAD comes back as the via, not as a board hole.
        Assert.Empty(design.Holes);
    }

    /// <summary>
    /// The split line at x = 50000 cuts the 100000-wide outline in half: Rigid lies to its left and
    /// Flex to its right.
    /// </summary>
    [Fact]
    public void RigidFlexRegionsSplitLinesAndBendsAreReadBackAsWritten()
    {
        var board = Board();
        board.BoardSplitLines = new List<SplitLine> { new SplitLine(new BoardPoint(50000, 0, 0), new BoardPoint(50000, 50000, 0)) { LeftRegionName = "Rigid", RightRegionName = "Flex" } };
        // Each dictionary key equals the region's Name. Both are compared, because the whole
        // dictionary is serialized.
        board.BoardRegions = new Dictionary<string, BoardRegion>
        {
            { "Rigid", new BoardRegion { Name = "Rigid", RegionLayerZTop = 16000, IsLocked3d = true, Shape = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 50000, 50000) } } } },
            { "Flex", new BoardRegion { Name = "Flex", RegionLayerZTop = 4000, IsFlex = true, Shape = new ComplexShape { Shapes = new GeometricShape[] {
                new PolylineShape { Points = new[] { new BoardPoint(90000, 50000, 0), new BoardPoint(50000, 50000, 0), new BoardPoint(50000, 0, 0), new BoardPoint(90000, 0, 0) } },
                new ArcShape { Center = new BoardPoint(90000, 25000, 0), Radius = 25000, StartAngle = -90, EndAngle = 90 } } } } },
        };
        // The bend lies at x = 70000, inside the flex half. It folds 90 degrees over a radius of
        // 2000 and names only Flex as affected.
        board.BoardBendingLines = new List<BendingLine> { new BendingLine(new BoardPoint(70000, 0, 0), new BoardPoint(70000, 50000, 0)) { Angle = 90, Radius = 2000, FoldIndex = 1, AffectedRegions = new List<string> { "Flex" } } };

        var design = RoundTrip(board);

        Assert.Equal(Text(board.BoardSplitLines), Text(design.BoardSplitLines));
        Assert.Equal(Text(board.BoardRegions), Text(design.BoardRegions));
        Assert.Equal(Text(board.BoardBendingLines), Text(design.BoardBendingLines));
    }

    [Fact]
    public void ParabolaSplineAndEllipseCurvesAreReadBackAsWritten()
    {
        // Three of the curves are chained end to end. The parabola ends at (500, 600), where the
        // spline starts; the spline ends at (900, 100), where the elliptical arc starts. The full
        // ellipse stands on its own.
        var shape = new ComplexShape
        {
            Shapes = new GeometricShape[]
            {
                new ParabolaShape { Apex = new BoardPoint(100, 200, 0), Focus = new BoardPoint(100, 400, 0), StartPoint = new BoardPoint(-300, 600, 0), EndPoint = new BoardPoint(500, 600, 0) },
                new BSplineShape { Order = 3, Closed = false, StartPoint = new BoardPoint(500, 600, 0), EndPoint = new BoardPoint(900, 100, 0), Knots = new[] { 0, 0, 0, 0.5, 1, 1, 1 },
                    ControlPoints = new[] { new BoardPoint(500, 600, 0), new BoardPoint(700, 900, 0), new BoardPoint(800, 300, 0), new BoardPoint(900, 100, 0) },
                    Handles = new[] { new BSplineShapeHandle { Position = new BoardPoint(700, 900, 0), TangentAngle = 1.5, TangentMagnitude1 = 2, TangentMagnitude2 = 0.25 } } },
                new EllipticalArcShape { Center = new BoardPoint(900, -200, 0), MajorAxisPoint = new BoardPoint(1200, -200, 0), MinorAxisPoint = new BoardPoint(900, -100, 0),
                    StartPoint = new BoardPoint(900, 100, 0), EndPoint = new BoardPoint(600, -200, 0), Clockwise = true },
                new EllipseShape { Center = new BoardPoint(3000, 3000, 0), MajorAxisPoint = new BoardPoint(3500, 3000, 0), MinorAxisPoint = new BoardPoint(3000, 3200, 0) },
            }
        };
        // Built directly rather than through Board, because cutouts are a constructor argument and
        // Board always passes none.
        var board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new[] { new BoardCutout { Designator = "CUT1", Shape = shape } }, false)
        {
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rectangle(0, 0, 100000, 50000) } },
            BoardThickness = 16000,
            BoardLayers = new List<BoardLayer>(),
        };

        var design = RoundTrip(board);

        // The whole shape is compared as JSON, so every curve type must come back with every
        // defining point, flag and list it was given.
        Assert.Equal(Text(shape), Text(design.Cutouts.Single().Shape));
    }

    [Fact]
    public void ExportedBoardIsReadBack()
    {
        // Same steps as RoundTrip, written out inline: compose, export, rewind, import on one
        // container.
        var container = Compose();

        var corners = new[] { new BoardPoint(0, 0, 0), new BoardPoint(100000, 0, 0), new BoardPoint(100000, 50000, 0), new BoardPoint(0, 50000, 0) };
        // The body outline is an open three-point polyline; only its height is checked after
        // import.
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
        // Only the first four read-back outline points are compared; any points the import adds
        // after them are ignored.
        Assert.Equal(corners, ((PolylineShape)design.BoardOutline.Shapes.Single()).Points.Take(4));
        var readHole = design.Holes.Single();
        // Expected values are boxed in object arrays. object.Equals never equates a boxed int with
        // a boxed double, so each literal's type must match its property's type.
        Assert.Equal(new object[] { "H1", "ID7", HoleType.Round, 3000, true, new BoardPoint(10000, 10000, 0) },
            new object[] { readHole.Designator, readHole.UniqueID, readHole.HoleType, readHole.Diameter, readHole.IsPlated, readHole.Location });
        // The component is found through the design's designator lookup and cast, so this also
        // checks that it is indexed under "U1". The rotation is written as 90.0 for the boxed
        // comparison.
        var u1 = (BoardComponent)design.GetBoardObjectByDesignator("U1");
        Assert.Equal(new object[] { "SOIC8", new BoardPoint(30000, 20000, 0), 90.0, BoardComponentPlacement.Bottom, 5000 },
            new object[] { u1.ComponentType.Id, u1.Location, u1.Rotation, u1.Placement, u1.ComponentType.BodyShape.Height });
    }
}
