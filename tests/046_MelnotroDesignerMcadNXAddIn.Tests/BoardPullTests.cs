using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using NXOpen;
using NXOpen.Features;
using NXOpen.UF;
using Xunit;

// A board pulled into NX as the program does it: the design the other side pushed goes through the core's export and
// import (design data in millimetres), the core's change detection compares it with the board NX holds, and the NX
// board design service applies the changes on the NX stand-in (metric part). Sizes are read back from the stand-in
// in millimetres.
public partial class BoardPullTests
{
    private const int Mm = 393701; // board coordinates of one millimetre (10000 per mil)
    private readonly CompositionContainer container;
    private readonly Part assembly;

    public BoardPullTests()
    {
        var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
        typeof(MechatronicAddIn).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
        var folder = Path.Combine(Path.GetTempPath(), "nx046-pull-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "ugs_model_templates.pax"), "<Palette xmlns=\"http://www.ugs.com/nx/pax\"><PaletteEntry><ObjectData class=\"ModelTemplate\">" +
            "<Filename>model-plain-1-mm-template.prt</Filename><Units>Metric</Units></ObjectData></PaletteEntry></Palette>");
        Session.GetSession().SetEnvironmentVariableValue("UGII_TEMPLATE_DIR", folder);

        // The add-in's parts the board pull composes; the panel's, the server's and WPF's are given as mocks.
        var addIn = typeof(HostingService).Assembly;
        var parts = new[] { "HostApplication.HostingService", "Services.SettingsService", "Design.BoardDesignService", "Design.DesignShapeService", "Design.HoleAppender",
            "Design.CutoutAppender", "Design.KeepoutAppender", "NXCollaboration.TransformService", "NXCollaboration.MelnotroToNXShapeConverter", "NXCollaboration.BoardConstructor",
            "NXCollaboration.ComponentAppender", "NXCollaboration.DecalsAppender", "NXCollaboration.LocalPartFactory", "NXCollaboration.BendingLineSorter",
            "NXCollaboration.RF20.MultiRegionAssemblyBuilder", "NXCollaboration.RF20.RigidRegionConstructor", "NXCollaboration.RF20.FlexRegionConstructor",
            "NXCollaboration.RF20.AssemblyConstraintsBuilder" }.Select(n => addIn.GetType("Melnotro.Designer.Mcad.NXAddIn." + n, true));
        container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly), new TypeCatalog(parts)));
        container.ComposeExportedValue(errors.Object);
        container.ComposeExportedValue(new Mock<IDocumentService>().Object);
        container.ComposeExportedValue(new Mock<IProjectService>().Object);
        container.ComposeExportedValue(new Mock<Melnotro.Designer.Mechatronic.Interfaces.ILocalSettings>().Object);
        container.ComposeExportedValue(new Mock<IRepositoryService>().Object);
        container.ComposeExportedValue(new Mock<IServerConnectionService>().Object);
        container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
        container.ComposeExportedValue(new Mock<IComponentCompositionService>().Object);
        container.ComposeExportedValue(new Mock<Melnotro.Designer.Mechatronic.Contracts.Analitycs.IAnalyticsService>().Object);
        var hosting = container.GetExportedValue<HostingService>();
        typeof(HostingService).GetProperty("McadSession").SetValue(hosting, Session.GetSession());
        assembly = Session.GetSession().Parts.NewPart(Path.Combine(folder, "board" + Path.GetFileName(folder).Substring(12) + ".prt"), true);
        assembly.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
        // The component's model as an earlier pull converted it (the stand-in reads no model files).
        Session.GetSession().Parts.NewPart(Path.Combine(ImportExportSettings.GetImportedComponentPartsFolderPath(assembly), "T1.prt"), false);
    }

    private static BoardHole Hole(string designator, int diameter, int x) => new BoardHole
        { Designator = designator, OriginalDesignator = designator, UniqueID = designator + "-ID", HoleType = HoleType.Round, Diameter = diameter, Location = new BoardPoint(x, 10 * Mm, 0) };

    // 50.8 x 38.1 mm, 1.6 mm thick (in board coordinates, as the import gives them); a round hole, a component and
    // the holes and cutouts given.
    private static BoardDesignData Board(int holeDiameter, BoardPoint componentAt, params BoardObject[] cuts)
    {
        var outline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[]
            { new BoardPoint(0, 0), new BoardPoint(20000000, 0), new BoardPoint(20000000, 15000000), new BoardPoint(0, 15000000), new BoardPoint(0, 0) } } } };
        var body = new PolylineShape { Points = new[] { new BoardPoint(-Mm, -Mm), new BoardPoint(Mm, -Mm), new BoardPoint(Mm, Mm), new BoardPoint(-Mm, Mm), new BoardPoint(-Mm, -Mm) } };
        var type = new BoardComponentType { Id = "T1", BodyShape = new ComponentBodyShape { Shape = body, Height = 2 * Mm, ModelData = new Board3dBodyModelData { ModelIdOnServer = "M1" } } };
        type.Components.Add(new BoardComponent { Id = "C1", Designator = "U1", ComponentType = type, Location = componentAt, Placement = BoardComponentPlacement.Top });
        return new BoardDesignData(new[] { type }, cuts.OfType<BoardHole>().Prepend(Hole("H1", holeDiameter, 10 * Mm)), cuts.OfType<BoardCutout>(), false)
        {
            Unit = BoardUnitType.mm, BoardOutline = outline, BoardThickness = 629921, BoardLayers = new List<BoardLayer>(),
        };
    }

    // What NX gets: the design pushed through the export and read back by the import, as a pull downloads it.
    private IDesignData Pushed(BoardDesignData design)
    {
        using (var stream = new MemoryStream())
        {
            container.GetExportedValue<IDesignExportService>().ExportDesign(design, stream);
            stream.Position = 0;
            return container.GetExportedValue<IDesignImportService>().ImportDesign(stream, new DataImportContext());
        }
    }

    // The changes the detection finds between the incoming design and the one NX holds (none for a new board) are
    // applied to the project's assembly as ApplyChangesToProject does once it has found the assembly (its document
    // service finds it on WPF's dispatcher, which Mono lacks).
    private List<DesignChangeItemsViewModel> Pull(IDesignData incoming, IDesignData held)
    {
        var changes = container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(incoming,
            held ?? new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false));
        var service = container.GetExportedValue<IBoardDesignService>();
        service.GetType().GetMethod("ApplyChangesToBoardInternal", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(service, new object[] { new ProjectData { ID = "P1", ModelName = assembly.Name, LocalFolder = Path.GetDirectoryName(assembly.FullPath) }, assembly, incoming, changes, null, null });
        return changes;
    }

    private static double[] Box(Body body)
    {
        var box = new double[6];
        UFSession.GetUFSession().Modl.AskBoundingBox(body.Tag, box);
        return box.Select(v => Math.Round(v, 3)).ToArray();
    }

    // The part's round holes (diameter, read as the add-in reads it, X, Y), along X.
    private static (double, double, double)[] Holes(Part part) => part.Features.GetFeatures().Where(f => f.FeatureType == "SIMPLE HOLE").Select(f =>
    {
        var at = ((BodyFeature)f).Location;
        return (Math.Round(f.GetHoleFeatureDiameter(), 3), Math.Round(at.X, 3), Math.Round(at.Y, 3));
    }).OrderBy(h => h.Item2).ToArray();

    // The pulled board is as large and as thick as the design says, in the part's millimetres.
    [Fact]
    public void PulledBoardHasTheDesignsSizeInMillimetres()
    {
        Pull(Pushed(Board(127000, new BoardPoint(20 * Mm, 20 * Mm, 0))), null);

        var boardPart = assembly.FindBoardPart();
        var board = boardPart.GetBoardOutlineFeature() as Extrude;
        Assert.Equal(new[] { 0, 0, 0, 50.8, 38.1, 1.6 }, Box(board.GetBodies().Single()));
    }

    // A 3.2 mm round hole at (10, 10) mm, a 2 x 4 mm rectangular hole at (40, 8) mm and a cutout pulled are read back
    // as the push reads them (GetDesignDataInternal, what GetDesignData runs past its WPF part), in board coordinates.
    [Fact]
    public void PulledHolesArePushedBackAtTheirSizes()
    {
        var rect = new BoardHole { Designator = "H2", OriginalDesignator = "H2", UniqueID = "H2-ID", HoleType = HoleType.Rectangular,
            Size = new BoardPoint(2 * Mm, 4 * Mm), Location = new BoardPoint(40 * Mm, 8 * Mm, 0) };
        var cutout = new BoardCutout { Designator = "K1", Shape = new PolylineShape { Points = new[]
            { new BoardPoint(30 * Mm, 20 * Mm), new BoardPoint(35 * Mm, 20 * Mm), new BoardPoint(35 * Mm, 25 * Mm), new BoardPoint(30 * Mm, 25 * Mm), new BoardPoint(30 * Mm, 20 * Mm) } } };
        Pull(Pushed(Board(1259842, new BoardPoint(20 * Mm, 20 * Mm, 0), rect, cutout)), null);

        // The push's exporter takes the unit service from the composition service and the enclosures from the document service.
        Mock.Get(container.GetExportedValue<IComponentCompositionService>()).Setup(c => c.Resolve<IMeasurementUnitsService>()).Returns(container.GetExportedValue<IMeasurementUnitsService>());
        Mock.Get(container.GetExportedValue<IDocumentService>()).Setup(d => d.EnclosureModels).Returns(new List<Melnotro.Designer.Mechatronic.Contracts.Design.Board.EnclosureBody>());
        var service = container.GetExportedValue<IBoardDesignService>();
        var pushed = (IDesignData)service.GetType().GetMethod("GetDesignDataInternal", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(service, new object[] { assembly, false, null, null });
        // 3.2 mm at (10, 10) mm and 2 x 4 mm at (40, 8) mm, in board coordinates (393700.8 a millimetre).
        Assert.Equal(new[] { ("H1", HoleType.Circular, 1259842, 1259842, 3937009, 3937009), ("H2", HoleType.Rectangular, 787403, 1574804, 15748039, 3149608) },
            pushed.Holes.OrderBy(h => h.Designator).Select(h => (h.Designator, h.HoleType, h.Size.X, h.Size.Y, h.Location.X, h.Location.Y)));
        Assert.Equal("K1", pushed.Cutouts.Single().Designator);
    }

    // The other side resized the hole and moved the component: the detection writes the hole's change as ShapeChanged
    // (and as Updated, a round hole's diameter being part of its placement) and the component's as Updated. NX cuts
    // the hole again at its new size and moves the component to its new place.
    [Fact]
    public void ResizedHoleAndMovedComponentArePulled()
    {
        var held = Pushed(Board(1259842, new BoardPoint(20 * Mm, 20 * Mm, 0)));
        Pull(held, null);
        Pull(Pushed(Board(1574803, new BoardPoint(30 * Mm, 25 * Mm, 0))), held);

        Assert.Equal(new[] { (4.0, 10.0, 10.0) }, Holes(assembly.FindBoardPart()));
        assembly.ComponentAssembly.RootComponent.GetChildren().Single(c => c.Name == "U1").GetPosition(out var position, out _);
        Assert.Equal((30.0, 25.0, 1.6), (Math.Round(position.X, 3), Math.Round(position.Y, 3), Math.Round(position.Z, 3)));
    }

    // With copper collaboration on, the board's plated holes get a copper part as thick as the board between its
    // 20 um solder masks (1.6 - 0.04 mm), standing on the bottom mask, its ring on the board's hole at (10, 10) mm
    // under a coordinate system translation of (5, 5) mm.
    [Fact]
    public void PulledCopperPartsHaveTheirRealThicknessAndHeight()
    {
        var design = Board(1259842, new BoardPoint(20 * Mm, 20 * Mm, 0));
        design.Holes.Single().IsPlated = true;
        design.CopperLayers = new List<BoardCopperLayer> { new BoardCopperLayer("Top Solder", 37, 7874, ""), new BoardCopperLayer("Bottom Solder", 38, 7874, "") };
        design.CoordinateSystemTranslation = new BoardPoint(5 * Mm, 5 * Mm, 0);
        Mock.Get(container.GetExportedValue<IServerConnectionService>()).Setup(c => c.IsFeatureAllowed("Melnotro_AFS_MCAD_AdvancedGeometry")).Returns(true);
        Melnotro.Designer.Mcad.NXAddIn.Properties.Settings.Default.EnableCopperCollaboration = true;
        try
        {
            Pull(Pushed(design), null);
        }
        finally
        {
            // The plated-hole sketch is left active, which would refuse the next test's pull.
            Session.GetSession().ActiveSketch?.Deactivate(Sketch.ViewReorient.False, Sketch.UpdateLevel.Model);
            Melnotro.Designer.Mcad.NXAddIn.Properties.Settings.Default.EnableCopperCollaboration = false;
        }

        var copper = assembly.ComponentAssembly.RootComponent.GetChildren().Single(c => c.Name.StartsWith("Copper_layer_Interlayer"));
        copper.GetPosition(out var position, out _);
        var part = (Part)copper.Prototype;
        var box = Box(part.Bodies.ToArray().Single());
        Assert.Equal((1.56, 0.02), (Math.Round(box[5] - box[2], 3), Math.Round(position.Z, 3)));
        // The centres of the ring's two circles (hole and plating wall) where the part stands in the assembly.
        Assert.Equal(new[] { (10.0, 10.0) }, part.Sketches.SelectMany(s => s.GetAllGeometry()).OfType<Arc>()
            .Select(a => (Math.Round(a.CenterPoint.X + position.X, 3), Math.Round(a.CenterPoint.Y + position.Y, 3))).Distinct());
    }

    // A PNG decal ("Logo") on the top layer, pulled, then pulled again with a new image under the same name: the
    // detection writes the decal's change, and the board's top decal carries the new image's hash, the old one gone.
    [Fact]
    public void ChangedDecalImageIsPulled()
    {
        IDesignData Decal(Color color, string hash)
        {
            var design = Board(1259842, new BoardPoint(20 * Mm, 20 * Mm, 0));
            var model = new Board3dBodyModelData { ModelDisplayName = "Logo", ModelFileExtension = ".png", ModelFileHash = hash };
            design.CopperLayers = new List<BoardCopperLayer> { new BoardCopperLayer("Top Layer", 1, 1378, "", new[] { model }) };
            var pushed = Pushed(design);
            // The image where the pull's download puts it (the repository service is a mock).
            var file = pushed.CopperLayers.Single().Models.Single().ModelFilePath = Path.Combine(Path.GetDirectoryName(assembly.FullPath), hash + ".png");
            using (var bitmap = new Bitmap(8, 6))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                    graphics.Clear(color);
                bitmap.Save(file, ImageFormat.Png);
            }
            return pushed;
        }

        // The board's decals: name and the hash of the image drawn into it.
        IEnumerable<(string, string)> Decals() => assembly.FindBoardPart().Images.Select(i => (i.Name, i.GetParameter(DecalImageType.Base, ParamsStorage.ImageParameterFileHash))).ToArray();

        var held = Decal(Color.Red, "hash-1");
        Pull(held, null);
        Assert.Equal(new[] { ("Decal_Top", "hash-1") }, Decals());
        var changes = Pull(Decal(Color.Blue, "hash-2"), held);

        Assert.Equal(new[] { (DataChangeObjectType.DecalModel, DataChangeType.ShapeChanged, "Logo", "Top Layer") },
            changes.SelectMany(c => c.Changes).Select(c => (c.ObjectType, c.ChangeType, c.ObjectDesignator, c.HRID)));
        Assert.Equal(new[] { ("Decal_Top", "hash-2") }, Decals());
    }
}
