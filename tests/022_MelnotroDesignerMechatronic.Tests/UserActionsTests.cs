/*
 * Tests of the user actions service, composed from the core assembly's catalog with the host,
 * server and repository services as Moq mocks. A pull is set up in two steps. GetLastRevision
 * returns a revision whose DesignUrl is a file URI to a temporary file, and ImportDesign returns a
 * prepared design whatever stream it reads. The host's own design comes from IBoardDesignService.
 * xUnit creates a new class instance for each test, so the mock fields and their set-ups never
 * carry over between tests.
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
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;

public class UserActionsTests
{
    private readonly Mock<IBoardDesignService> board = new Mock<IBoardDesignService>();
    private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
    private readonly Mock<IDesignImportService> import = new Mock<IDesignImportService>();
    private readonly ProjectData project = new ProjectData { ID = "P1", Name = "Demo" };
    private readonly Mock<IProjectService> projects = new Mock<IProjectService>();

    // The core's catalog as an MCAD add-in loads it, with the host's and the server layer's services as mocks.
    private IUserActionsService Compose()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
        var shapes = new Mock<IDesignShapeService>();
        // Shapes pass through preprocessing unchanged.
        shapes.Setup(s => s.PreprocessShape(It.IsAny<GeometricShape>())).Returns((GeometricShape s) => s);
        var geometry = new Mock<IBoardGeometryService>();
        geometry.Setup(g => g.GetHoleShape(It.IsAny<BoardHole>())).Returns((BoardHole h) => new CircleShape { Center = h.Location, Diameter = h.Diameter });
        var connection = new Mock<IServerConnectionService>();
        // Only a check with both flags false yields a session; other arguments get Moq's default
        // return value.
        connection.Setup(c => c.CheckConnectionStatus(false, false)).Returns(new ServerConnectionData { VaultSessionID = "S" });
        var hosting = new Mock<IHostingEnvironmentService>();
        hosting.SetupGet(h => h.HostApp).Returns(HostingApplicationType.SolidWorks);
        container.ComposeExportedValue(container);
        container.ComposeExportedValue(geometry.Object);
        container.ComposeExportedValue(shapes.Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(hosting.Object);
        container.ComposeExportedValue(board.Object);
        container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
        container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
        container.ComposeExportedValue(connection.Object);
        container.ComposeExportedValue(projects.Object);
        container.ComposeExportedValue(repository.Object);
        container.ComposeExportedValue(import.Object);
        container.ComposeExportedValue(new Mock<IErrorHandlingService>().Object);
        var service = container.GetExportedValue<IUserActionsService>();
        service.Initialize(new CollaborationUiConfiguration { HostApplication = HostingApplicationType.SolidWorks, RepositoryDomain = RepositoryDomain.Mcad });
        return service;
    }

    /// <summary>
    /// The initial flag is part of the match, so only a revision request with that flag gets R1.
    /// Moq gives the out status the value status held at set-up time, OK. The returned path is not
    /// used by the callers.
    /// </summary>
    private string RevisionFile(bool initial, IDesignData design)
    {
        var file = Path.GetTempFileName();
        var status = HttpStatusCode.OK;
        repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), "P1", RepositoryDomain.ECAD, initial, out status))
            .Returns(new DesignRevisionData { ID = "R1", DesignUrl = new System.Uri(file).AbsoluteUri });
        import.Setup(i => i.ImportDesign(It.IsAny<Stream>(), It.IsAny<DataImportContext>(), It.IsAny<ServerSettingsLazyCache>())).Returns(design);
        return file;
    }

    /// <summary>
    /// Holes lie along y = 0 and are named by index. For example, Board(1000, 2500) gives H0 at
    /// (1000, 0) and H1 at (2500, 0).
    /// </summary>
    private static BoardDesignData Board(params int[] holeXs)
    {
        var holes = holeXs.Select((x, i) => new BoardHole { Designator = "H" + i, OriginalDesignator = "H" + i, HoleType = HoleType.Round, Diameter = 300, Location = new BoardPoint(x, 0, 0) });
        return new BoardDesignData(new BoardComponentType[0], holes.ToArray(), new BoardCutout[0], false) { BoardLayers = new List<BoardLayer>() };
    }

    [Fact]
    public void IncomingChangesAreDetectedThenTheAcceptedOnesApplied()
    {
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        var local = Board(1000, 2000);
        var incoming = Board(1000, 2500);
        var file = Path.GetTempFileName();
        File.WriteAllText(file, "idx");
        var status = HttpStatusCode.OK;
        repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), "P1", RepositoryDomain.ECAD, false, out status))
            .Returns(new DesignRevisionData { ID = "R7", DesignUrl = new System.Uri(file).AbsoluteUri });
        import.Setup(i => i.ImportDesign(It.IsAny<Stream>(), It.IsAny<DataImportContext>(), It.IsAny<ServerSettingsLazyCache>())).Returns(incoming);
        // The host design is read with its last flag false, matching the non-initial revision
        // request above.
        board.Setup(b => b.GetDesignDataForProject(project, It.IsAny<ServerSettingsLazyCache>(), false, null)).Returns(local);
        var service = Compose();

        var data = new UserActionsData();
        var changes = service.DetectIncomingDesignChanges(data, out var hasErrors, out var initial, out _);
        // The same data object goes into apply, so it carries the designs stored during detection.
        service.ApplyChanges(data, changes, new List<DesignChangeItemsViewModel>());

        Assert.False(hasErrors);
        Assert.False(initial);
        Assert.Contains(changes.SelectMany(c => c.Changes), c => c.ObjectDesignator == "H1" && c.ChangeType == DataChangeType.Updated);
        Assert.Same(incoming, data.LatestDesignFromRepo);
        // Apply must hand the imported design, together with the very change list that detection
        // returned, to the host for the current project.
        board.Verify(b => b.ApplyChangesToProject(project, incoming, changes, It.IsAny<ServerSettingsLazyCache>(), null));
    }

    [Fact]
    public void NoBoardInTheHostIsAnInitialPull()
    {
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        // The host board service has no design set-up here, so it returns Moq's default value. The
        // service answers that with null changes and an initial pull.
        RevisionFile(true, Board(1000));
        var service = Compose();

        var changes = service.DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out var initial, out _);

        Assert.Null(changes);
        Assert.True(initial);
        Assert.False(hasErrors);
    }

    [Fact]
    public void SilentCheckoutMakesTheHostsBoardAndAddsTheWholeDesign()
    {
        var incoming = Board(1000, 2000);
        RevisionFile(true, incoming);
        // The project is found among the available projects by the name passed to the silent
        // checkout.
        projects.Setup(p => p.GetAvailableProjects(It.IsAny<ServerConnectionData>(), null)).Returns(new[] { project });
        IList<DesignChangeItemsViewModel> applied = null;
        // The callback captures the change list so the test can check that every hole of the
        // incoming design arrives as a change.
        board.Setup(b => b.ApplyChangesToProject(project, incoming, It.IsAny<IList<DesignChangeItemsViewModel>>(), It.IsAny<ServerSettingsLazyCache>(), null))
            .Callback((ProjectData p, IDesignData d, IList<DesignChangeItemsViewModel> c, ServerSettingsLazyCache s, UiProgressData u) => applied = c);
        var service = Compose();

        var data = new UserActionsData();
        Assert.True(service.CheckoutLocalProjectFromServerSilent(data, "Demo", "/tmp/demo/Demo.asm", false));

        projects.Verify(p => p.CheckoutProject(project, incoming));
        Assert.Equal("Demo", project.ModelName);
        var added = applied.SelectMany(c => c.Changes).Select(c => c.ObjectDesignator).ToList();
        Assert.Contains("H0", added);
        Assert.Contains("H1", added);
        Assert.Same(project, data.Environment.Project);
        // No available project is named "Other", so this checkout returns false.
        Assert.False(service.CheckoutLocalProjectFromServerSilent(new UserActionsData(), "Other", "/tmp/o/Other.asm", false));
    }

    [Fact]
    public void PushSendsTheBoardAsIdxToTheMcadDomain()
    {
        projects.SetupGet(p => p.CurrentProject).Returns(project);
        // The push reads the host design with its flag true, unlike the pull.
        board.Setup(b => b.GetDesignDataForProject(project, It.IsAny<ServerSettingsLazyCache>(), true, null)).Returns(Board(1000));
        long pushed = 0;
        // The stream's Length is read inside the callback, while the call is still running, and
        // stored in pushed.
        repository.Setup(r => r.PushDesign(It.IsAny<ServerConnectionData>(), "P1", RepositoryDomain.MCAD, "first", It.IsAny<Stream>()))
            .Callback((ServerConnectionData c, string p, RepositoryDomain d, string m, Stream s) => pushed = s.Length)
            .Returns(new[] { NotificationMessage.CreateNotificationMessage("project", "pushed") });
        var service = Compose();

        // The first argument is passed as null.
        var messages = service.PushLocalDesignToServer(null, "first").ToList();

        Assert.Single(messages);
        // A positive length shows that the export wrote data into the pushed stream.
        Assert.True(pushed > 0);
    }
}
