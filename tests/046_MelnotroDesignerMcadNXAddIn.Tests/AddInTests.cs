using System;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mcad.NXAddIn;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Moq;
using NXOpen;
using NXOpen.Features;
using Xunit;

public class AddInTests
{
    private static Part NewPart(string name)
    {
        var path = Path.Combine(Path.GetTempPath(), "nx046-" + Guid.NewGuid().ToString("N"), name + ".prt");
        return Session.GetSession().Parts.NewPart(path, true);
    }

    // NX calls Main with the toolbar command; an enclosure needs the composed services, so before any other
    // command has started the add-in it is refused with a message.
    [Fact]
    public void EnclosureBeforeThePanelIsRefused()
    {
        var messages = NXOpen.UI.GetUI().NXMessageBox.Messages;
        messages.Clear();

        Assert.Equal(-1, MechatronicAddIn.Main(new[] { "enclosure" }));
        Assert.Contains(messages, m => m.Contains("Please activate CoDesigner Panel at first"));
    }

    // Project data is kept in the collaboration attribute set of the assembly; another set's attribute of the
    // same title does not take its place.
    [Fact]
    public void ProjectParametersStayInTheirAttributeSet()
    {
        var assembly = NewPart("asm");
        assembly.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, "G1");
        ParamsStorage.SetParameter(assembly, "OtherSet", ParamsStorage.ProjectParameterManagedProjectGuid, "X");

        Assert.Equal("G1", assembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid));
        Assert.True(assembly.IsManagedProject());
    }

    // The board body is an extrusion of the outline sketch: the feature is built on the sketch's curves.
    [Fact]
    public void OutlineSketchIsExtruded()
    {
        var board = NewPart("board");
        var sketch = SketchUtils.CreateEmptySketchOnPart(board);
        var corners = new[] { new Point3d(0, 0, 0), new Point3d(50, 0, 0), new Point3d(50, 30, 0), new Point3d(0, 30, 0) };
        for (int i = 0; i < corners.Length; i++)
        {
            sketch.AddGeometry(board.Curves.CreateLine(corners[i], corners[(i + 1) % corners.Length]));
        }

        var feature = FeatureUtils.CreateExtrude(sketch, Tuple.Create(0.0, 1.6));

        Assert.IsType<Extrude>(feature);
        Assert.Contains(sketch.Feature, feature.GetParents());
        Assert.Single(feature.GetBodies());
        Assert.Equal(4, feature.GetFaces().First().GetEdges().Length);
    }

    // A rigid-flex board's outline is the regions' outlines joined: the edge two regions share is their split line
    // and no part of the outline.
    [Fact]
    public void RegionsJoinIntoOneOutlineWithTheirSplitLine()
    {
        ComplexShape Rect(int x0, int x1) => new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[]
            { new BoardPoint(x0, 0), new BoardPoint(x1, 0), new BoardPoint(x1, 5000), new BoardPoint(x0, 5000), new BoardPoint(x0, 0) } } } };
        var design = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardRegions = new[] { new BoardRegion { Name = "Rigid", Shape = Rect(0, 10000) }, new BoardRegion { Name = "Flex", Shape = Rect(10000, 20000) } }
                .ToDictionary(r => r.Name)
        };

        var outline = BoardDesignService.GetMultiRegionBoardOutlineRF20(design, out var splitLines);

        var split = Assert.Single(splitLines);
        Assert.Equal(new[] { "Rigid", "Flex" }, new[] { split.LeftRegionName, split.RightRegionName });
        Assert.Equal(new[] { 10000, 10000 }, new[] { split.StartPoint.X, split.EndPoint.X });
        Assert.Equal(6, outline.Shapes.Length);
        Assert.True(outline.IsClosed(0));
        Assert.DoesNotContain(outline.Shapes, s => s.GetStartPoint().X == 10000 && s.GetEndPoint().X == 10000);
    }

    // A pulled board is built in a new board part: its outline extruded as thick as the board, its placement planes on
    // its faces; BoardConstructor gives these board coordinates as Coord, the millimetres of the part.
    [Fact]
    public void PulledBoardIsBuiltAsThickAsTheBoard()
    {
        var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
        typeof(MechatronicAddIn).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
        var templates = Path.Combine(Path.GetTempPath(), "nx046-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(templates);
        File.WriteAllText(Path.Combine(templates, "ugs_model_templates.pax"), "<Palette xmlns=\"http://www.ugs.com/nx/pax\"><PaletteEntry><ObjectData class=\"ModelTemplate\">" +
            "<Filename>model-plain-1-mm-template.prt</Filename><Units>Metric</Units></ObjectData></PaletteEntry></Palette>");
        Session.GetSession().SetEnvironmentVariableValue("UGII_TEMPLATE_DIR", templates);
        var core = Assembly.Load("Melnotro.Designer.Mechatronic.Core");
        var services = new CompositionContainer(new TypeCatalog(core.GetType("Melnotro.Designer.Mechatronic.MeasurementUnitsService"), core.GetType("Melnotro.Designer.Mechatronic.Core.BoardGeometryService")));
        var units = services.GetExportedValue<IMeasurementUnitsService>();
        var hosting = new HostingService();
        typeof(HostingService).GetProperty("McadSession").SetValue(hosting, Session.GetSession());
        var transforms = new TransformService(hosting, units, Mock.Of<IDesignChangesPolicy>());
        var shapes = new MelnotroToNXShapeConverter(transforms, units, errors.Object);
        var constructor = new BoardConstructor(transforms, units, errors.Object, services.GetExportedValue<IBoardGeometryService>(), Mock.Of<IDesignShapeService>(),
            Mock.Of<IServerConnectionService>(), Mock.Of<IAnalyticsService>(), hosting, shapes, Mock.Of<IDocumentService>(), Mock.Of<ISketchSmartModificationService>(),
            new HoleAppender(transforms, units, shapes, errors.Object), new CutoutAppender(shapes, units, errors.Object), new KeepoutAppender(shapes, units, errors.Object));
        var outline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[]
            { new BoardPoint(0, 0), new BoardPoint(400000, 0), new BoardPoint(400000, 200000), new BoardPoint(0, 200000), new BoardPoint(0, 0) } } } };
        var board = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false) { BoardOutline = outline, BoardThickness = 629921 };
        var assembly = NewPart("asm");

        // A row holds its change as the change detection adds it.
        var change = new DesignChangeItem { ChangeType = DataChangeType.BoardOutlineChanges, BoardOutlineChangeDetails = "Shape" };
        constructor.ApplyBoardChanges(new ProjectData(), board, new[] { new DesignChangeItemsViewModel(change, false, HostingApplicationType.NX) { Changes = { change } } },
            assembly, null, null);

        var boardPart = assembly.FindBoardPart();
        var limits = boardPart.Features.CreateExtrudeBuilder(boardPart.GetBoardOutlineFeature()).Limits;
        Assert.Equal((0.0, 1.6), (Math.Round(limits.StartExtend.Value.NumberValue, 5), Math.Round(limits.EndExtend.Value.NumberValue, 5)));
        Assert.Equal(1.6, assembly.Datums.OfType<DatumPlane>().Single(d => d.Feature.Name == "TOP_PLACEMENT").Origin.Z, 5);
    }
}
