/*
 * Tests the multiboard (MBA) design's export and import round trip, and the checkout and
 * incoming-change detection of the user actions service, on a host reporting multiboard support.
 * The constructor fills a container built from the core assembly's catalog with mocks; the
 * project, repository and multiboard mocks are kept as fields so tests can set them up and inspect
 * their calls. Pushed writes a design to a temporary file and makes the repository's latest
 * revision point at it, so checkout and detection read that file as the server's design. Row
 * flattens a part to one string so whole part lists compare by value.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;

// A multiboard project on an MCAD host that reports multiboard support: the host's multiboard design service is a mock,
// the export, import, change detection and user actions are the core's own.
public partial class MultiboardTests
{
    /// <summary>
    /// The ID M1 is the one the repository setup in Pushed matches.
    /// </summary>
    private readonly ProjectData project = new ProjectData { ID = "M1", Name = "Rack", ProjectType = ProjectType.SystemDesign };
    private readonly Mock<IProjectService> projects = new Mock<IProjectService>();
    private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
    private readonly Mock<IMultiboardDesignService> multiboard = new Mock<IMultiboardDesignService>();
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own container and mocks.
    /// </summary>
    private readonly CompositionContainer container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));

    public MultiboardTests()
    {
        // The host reports multiboard support, and the connection check always yields a session,
        // so the user actions get past their host and server checks.
        var hosting = new Mock<IHostingEnvironmentService>();
        hosting.SetupGet(h => h.HostApp).Returns(HostingApplicationType.NX);
        hosting.SetupGet(h => h.IsMultiboardSupported).Returns(true);
        var connection = new Mock<IServerConnectionService>();
        connection.Setup(c => c.CheckConnectionStatus(It.IsAny<bool>(), It.IsAny<bool>())).Returns(new ServerConnectionData { VaultSessionID = "S" });
        // The container registers itself for parts that import it.
        container.ComposeExportedValue(container);
        container.ComposeExportedValue(new Mock<IBoardGeometryService>().Object);
        container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(hosting.Object);
        container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
        container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
        container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
        container.ComposeExportedValue(new Mock<IErrorHandlingService>().Object);
        container.ComposeExportedValue(connection.Object);
        container.ComposeExportedValue(projects.Object);
        container.ComposeExportedValue(repository.Object);
        container.ComposeExportedValue(multiboard.Object);
    }

    /// <summary>
    /// Identity with its upper-left 2 by 2 block set to a quarter turn and the translation in row
    /// 3, e.g. At(150, 20) holds 150 at [3,0] and 20 at [3,1].
    /// </summary>
    private static LinearAlgebra.Matricies.DoubleMatrix At(double x, double y)
    {
        var m = MathUtilities.MatrixIdentity();
        m[0, 0] = m[1, 1] = 0;
        m[0, 1] = -1;
        m[1, 0] = 1;
        m[3, 0] = x;
        m[3, 1] = y;
        return m;
    }

    /// <summary>
    /// Only the PCB's x depends on boardX, so two designs differing in it differ in that one part.
    /// </summary>
    private static MbaDesignData Design(double boardX) => new MbaDesignData
    {
        Unit = BoardUnitType.mm,
        Children =
        {
            new MbaPartPcb { UID = "U1", Name = "Main", Designator = "B1", Title = "Main board", ManagedProjectGuid = "G1", ProjectRevisionGuid = "R1", LocalTransform = At(boardX, 20) },
            new MbaPartBody { UID = "U2", Name = "Case", Title = "Case", LocalTransform = At(0, 0),
                ModelData = new Board3dBodyModelData { ModelDisplayName = "case", ModelFileExtension = ".step", ModelFileHash = "H", ModelIdOnServer = "S1" } },
        },
    };

    /// <summary>
    /// Null fields join as empty strings; the 16 transform cells are read row by row (i / 4, i %
    /// 4).
    /// </summary>
    private static string Row(IMbaObject o) =>
        string.Join(" ", o.ObjectKind, o.Name, o.UID, o.Designator, (o as MbaPartPcb)?.ManagedProjectGuid, (o as MbaPartPcb)?.ProjectRevisionGuid,
            (o as MbaPartBody)?.ModelData.ModelIdOnServer, string.Join(",", Enumerable.Range(0, 16).Select(i => o.Transform[i / 4, i % 4])));

    // The design the other side pushed (the export's file) is the project's latest revision.
    private void Pushed(MbaDesignData design)
    {
        // GetTempFileName creates an empty file, which File.Create then overwrites.
        var file = Path.GetTempFileName();
        using (var stream = File.Create(file))
            container.GetExportedValue<IDesignExportService>().ExportMBADesign(design, stream);
        var status = HttpStatusCode.OK;
        // Matches only project M1 in the ECAD domain; Moq hands back the captured OK as the out
        // status, and the revision's URL is the file's absolute URI.
        repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), "M1", RepositoryDomain.ECAD, It.IsAny<bool>(), out status))
            .Returns(new DesignRevisionData { ID = "R7", DesignUrl = new System.Uri(file).AbsoluteUri });
    }

    [Fact]
    public void ExportedDesignIsReadBackWithItsPartsAndUnits()
    {
        var design = Design(150);
        var stream = new MemoryStream();
        container.GetExportedValue<IDesignExportService>().ExportMBADesign(design, stream);
        stream.Position = 0;

        var read = container.GetExportedValue<IDesignImportService>().ImportMBADesign(stream, new DataImportContext());

        Assert.Equal(BoardUnitType.mm, read.Unit);
        // Both parts must come back in the same order with every field and transform cell equal.
        Assert.Equal(design.Children.Select(Row), read.Children.Select(Row));
    }

    [Fact]
    public void ExportGivesEachPartsItemAndInstanceAnIdOfItsOwn()
    {
        var stream = new MemoryStream();
        container.GetExportedValue<IDesignExportService>().ExportMBADesign(Design(150), stream);
        stream.Position = 0;

        var ids = System.Xml.Linq.XDocument.Load(stream).Descendants().Select(e => (string)e.Attribute("id")).Where(id => id != null).ToList();
        // Distinct keeps first occurrences in order, so the lists are equal only when no id
        // repeats.
        Assert.Equal(ids.Distinct(), ids);
    }

    [Fact]
    public void CheckoutHandsTheHostsMultiboardServiceEveryPushedPartAtItsPlace()
    {
        Pushed(Design(150));
        // Any selection offered with both flags true picks this project.
        projects.Setup(p => p.SelectProjectUi(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData[]>(), true, true)).Returns(project);
        var data = new UserActionsData();

        Assert.True(container.GetExportedValue<IUserActionsService>().CheckoutLocalProjectFromServer(data, true, true));

        projects.Verify(p => p.CheckoutProject(project, null));
        // Single fails unless ApplyChanges is called exactly once; its argument at index 3 holds
        // the change lists.
        var applied = multiboard.Invocations.Single(i => i.Method.Name == nameof(IMultiboardDesignService.ApplyChanges));
        var added = ((IList<DesignChangeItemsViewModel>)applied.Arguments[3]).SelectMany(c => c.Changes).ToList();
        Assert.All(added, c => Assert.Equal(DataChangeType.New, c.ChangeType));
        // Every pushed part arrives as a new change, in order, with its transform.
        Assert.Equal(Design(150).Children.Select(Row), added.Select(c => Row(c.MbaObject)));
        Assert.Same(project, data.Environment.Project);
    }

    [Fact]
    public void PullListsAMovedPartAsAnMbaPartChange()
    {
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        // The server holds the PCB at x 300 while the host reports it at 150, and the case is the
        // same on both sides.
        Pushed(Design(300));
        // The host's design is returned only when asked for exactly one board, the PCB's managed
        // project G1.
        multiboard.Setup(m => m.GetDesignData(project, It.Is<List<ProjectData>>(b => b.Single().ID == "G1"), It.IsAny<UiProgressData>())).Returns(Design(150));

        var changes = container.GetExportedValue<IUserActionsService>().DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out _, out _);

        // Only the PCB differs, so exactly one change is expected.
        var moved = Assert.Single(changes.SelectMany(c => c.Changes));
        Assert.False(hasErrors);
        Assert.Equal(DataChangeObjectType.MbaPart, moved.ObjectType);
        Assert.Equal(DataChangeType.Updated, moved.ChangeType);
        // The change is keyed by the PCB part's UID.
        Assert.Equal("U1", moved.ComponentId);
    }
}
