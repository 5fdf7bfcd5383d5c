/*
 * Tests of the change detection service resolved from the core's MEF catalog, comparing a new
 * board or multiboard design against an old one. Compose exports the container and mocked host
 * services. Its variantsWithRecognition switch turns on both the component recognition setting and
 * the ALTCOMMANDER_ONLY product flag. Board and Hole build boards holding only round holes, and
 * each test flattens the returned view models into their change items before asserting.
 */
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

public class ChangeDetectionTests
{
    // The core's catalog as the hosts load it, with the host-side services it imports.
    private static IDesignChangeDetectionService Compose(HostingApplicationType host = HostingApplicationType.SolidWorks, bool variantsWithRecognition = false)
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var shapes = new Mock<IDesignShapeService>();
        shapes.Setup(s => s.PreprocessShape(It.IsAny<GeometricShape>())).Returns((GeometricShape s) => s);
        var hosting = new Mock<IHostingEnvironmentService>();
        hosting.SetupGet(h => h.HostApp).Returns(host);
        container.ComposeExportedValue(container);
        // Here the geometry service is a loose mock, unlike in the board geometry tests.
        container.ComposeExportedValue(new Mock<IBoardGeometryService>().Object);
        container.ComposeExportedValue(shapes.Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(hosting.Object);
        container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
        var settings = new Mock<IServerSettingsService>();
        // Both switches read the same argument, so recognition is either fully on or fully off.
        settings.SetupGet(s => s.EnableComponentsRecognition).Returns(variantsWithRecognition);
        var flags = new Mock<IProductSpecificFlags>();
        flags.SetupGet(f => f[PSF.ALTCOMMANDER_ONLY]).Returns(variantsWithRecognition);
        container.ComposeExportedValue(settings.Object);
        container.ComposeExportedValue(flags.Object);
        return container.GetExportedValue<IDesignChangeDetectionService>();
    }

    private static BoardDesignData Board(params BoardHole[] holes)
    {
        return new BoardDesignData(new BoardComponentType[0], holes, new BoardCutout[0], false);
    }

    private static BoardHole Hole(string designator, int x, int diameter = 300)
    {
        // Holes are matched by designator and lie on the X axis, so a move is a change of X only.
        return new BoardHole { Designator = designator, OriginalDesignator = designator, HoleType = HoleType.Round, Diameter = diameter, Location = new BoardPoint(x, 0, 0) };
    }

    [Fact]
    public void MovedAndRemovedHolesAreReported()
    {
        var service = Compose();
        // H1 is unchanged, H2 moves 500 along X, and H3 is missing from the new board.
        var oldBoard = Board(Hole("H1", 1000), Hole("H2", 2000), Hole("H3", 3000));
        var newBoard = Board(Hole("H1", 1000), Hole("H2", 2500));

        var changes = service.DetectDesignChanges(newBoard, oldBoard).SelectMany(vm => vm.Changes).ToList();

        Assert.DoesNotContain(changes, c => c.ObjectDesignator == "H1");
        Assert.Contains(changes, c => c.ObjectDesignator == "H2" && c.ChangeType == DataChangeType.Updated);
        Assert.Contains(changes, c => c.ObjectDesignator == "H3" && c.ChangeType == DataChangeType.Removed);
    }

    [Fact]
    public void AMovedOutlineEdgeIsListedAsTheBoardOutlinesChange()
    {
        var service = Compose();
        var oldBoard = Board();
        // Only the outline width differs, 100000 against 120000, so the right edge and the two
        // edges touching it change.
        oldBoard.BoardOutline = Outline(100000);
        var newBoard = Board();
        newBoard.BoardOutline = Outline(120000);

        var changes = service.DetectDesignChanges(newBoard, oldBoard).SelectMany(vm => vm.Changes).ToList();

        // The outline change arrives as a single OutlineChanged item rather than one item per
        // edge.
        var outline = Assert.Single(changes, c => c.ChangeType == DataChangeType.OutlineChanged);
        Assert.Equal(DataChangeObjectType.BoardOutline, outline.ObjectType);
    }

    private static ComplexShape Outline(int width)
    {
        return new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(width, 0), new BoardPoint(width, 50000), new BoardPoint(0, 50000) } } } };
    }

    [Fact]
    public void MaterialsOnlyDesignSkipsHoles()
    {
        var service = Compose();
        var oldBoard = Board(Hole("H1", 1000));
        // Setting the flag on the old board alone is enough to suppress the removal of H1.
        oldBoard.CollaborationFlags = BoardCollaborationFlags.MaterialsOnly;

        var changes = service.DetectDesignChanges(Board(), oldBoard);

        Assert.Empty(changes.SelectMany(vm => vm.Changes));
    }

    [Fact]
    public void MultiboardObjectsMovedRemovedAndAddedAreReported()
    {
        // An identity matrix with x in row 0, column 3, the translation column, so At(5) moves a
        // part 5 along X.
        LinearAlgebra.Matricies.DoubleMatrix At(double x)
        {
            var m = MathUtilities.MatrixIdentity();
            m[0, 3] = x;
            return m;
        }
        var oldDesign = new MbaDesignData();
        // Parts are matched by UID: A moves, the PCB P disappears, and B is new.
        oldDesign.Children.Add(new MbaPartBody { UID = "A", Name = "Case", LocalTransform = At(0) });
        oldDesign.Children.Add(new MbaPartPcb { UID = "P", Name = "Main", LocalTransform = At(0), ManagedProjectGuid = "G1" });
        var newDesign = new MbaDesignData();
        newDesign.Children.Add(new MbaPartBody { UID = "A", Name = "Case", LocalTransform = At(5) });
        newDesign.Children.Add(new MbaPartBody { UID = "B", Name = "Lid", LocalTransform = At(0) });

        var changes = Compose().DetectMbaDesignChanges(newDesign, oldDesign).SelectMany(vm => vm.Changes).ToList();

        // ComponentId carries each part's UID.
        Assert.Contains(changes, c => c.ComponentId == "A" && c.ChangeType == DataChangeType.Updated);
        Assert.Contains(changes, c => c.ComponentId == "P" && c.ChangeType == DataChangeType.Removed);
        Assert.Contains(changes, c => c.ComponentId == "B" && c.ChangeType == DataChangeType.New);
    }

    // With component recognition on, a design whose variants the other design lacks (none yet) is still compared: the
    // variant's not-fitted component is listed.
    [Fact]
    public void VariantsOnOneSideOnlyAreComparedWithRecognitionOn()
    {
        var newBoard = Board();
        newBoard.Variants = new BoardVariants { Variants = new[] { new BoardVariant { Name = "Low",
            Variations = new[] { new ComponentVariation { Designator = "R5", VariantKind = ComponentVariation.Kind.NotFitted } } } } };

        // The old board has no variants at all.
        var changes = Compose(variantsWithRecognition: true).DetectDesignChanges(newBoard, Board()).SelectMany(vm => vm.Changes).ToList();

        Assert.Contains(changes, c => c.ObjectDesignator == "R5");
    }
}
