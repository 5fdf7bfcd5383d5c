using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Melnotro.Designer.Mcad.NXAddIn;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using NXOpen;
using Xunit;

// A multiboard project on NX: the NX multiboard design service and hosting service, the core's export, import, change
// detection and user actions, the NX stand-in's session. NX's document service reads its projects on WPF's
// dispatcher, which Mono lacks: the multiboard service gets the document service's own members, its project scan
// called as the dispatcher would call it.
public partial class MultiboardTests
{
    private readonly ProjectData project = new ProjectData { ID = "M1", Name = "Rack", ProjectType = ProjectType.SystemDesign };
    private readonly Mock<IProjectService> projects = new Mock<IProjectService>();
    private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
    private readonly CompositionContainer container;
    private readonly Part assembly;
    private readonly Part board;

    public MultiboardTests()
    {
        var core = typeof(DesignChangesPolicy).Assembly;
        var hashing = Assembly.Load("Melnotro.Designer.Mechatronic.Core.Windows").GetType("Melnotro.Designer.Mechatronic.HashingService");
        container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(core),
            new TypeCatalog(typeof(NxMultiboardDesignService), typeof(HostingService), hashing)));
        var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
        typeof(MechatronicAddIn).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
        var connection = new Mock<IServerConnectionService>();
        connection.Setup(c => c.CheckConnectionStatus(It.IsAny<bool>(), It.IsAny<bool>())).Returns(new ServerConnectionData { VaultSessionID = "S" });
        var documentService = new Mock<IDocumentService>();
        container.ComposeExportedValue(container);
        container.ComposeExportedValue(new Mock<IBoardGeometryService>().Object);
        container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
        container.ComposeExportedValue(new Mock<IUiService>().Object);
        container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
        container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
        container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
        container.ComposeExportedValue(errors.Object);
        container.ComposeExportedValue(connection.Object);
        container.ComposeExportedValue(projects.Object);
        container.ComposeExportedValue(repository.Object);
        container.ComposeExportedValue(documentService.Object);
        var hosting = container.GetExportedValue<HostingService>();
        typeof(HostingService).GetProperty("McadSession").SetValue(hosting, Session.GetSession());
        var documents = new DocumentService();
        container.SatisfyImportsOnce(documents);
        var scan = typeof(DocumentService).GetMethod("GetProjects", BindingFlags.NonPublic | BindingFlags.Instance);
        documentService.Setup(d => d.GetAvailableProjects(It.IsAny<bool>())).Returns(() => (List<DocumentProjectData>)scan.Invoke(documents, null));
        documentService.SetupGet(d => d.EnclosureModels).Returns(() => documents.EnclosureModels);

        // The board project checked out before (its part loaded), and the new saved assembly the project is checked out into.
        var folder = Path.Combine(Path.GetTempPath(), "nx046-mba-" + Guid.NewGuid().ToString("N"));
        board = Session.GetSession().Parts.NewPart(Path.Combine(folder, "main.prt"), false);
        board.SetProjectProperties(new ProjectData { ID = "G7", Name = "Main" }, "PCB");
        board.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
        assembly = Session.GetSession().Parts.NewPart(Path.Combine(folder, "rack.prt"), true);
        assembly.Save(BasePart.SaveComponents.False, BasePart.CloseAfterSave.False);
    }

    // The parts' translations in board coordinates (10000 a mil), as 024 writes them: B1 at (mainX, 20 mm), B2 at
    // (50, 15) mm.
    private static MbaDesignData Design(double mainX) => new MbaDesignData
    {
        Unit = BoardUnitType.mm,
        Children =
        {
            new MbaPartPcb { UID = "U1", Name = "Main", Designator = "B1", ManagedProjectGuid = "G7", LocalTransform = At(mainX, 7874015) },
            new MbaPartPcb { UID = "U3", Name = "Main", Designator = "B2", ManagedProjectGuid = "G7", LocalTransform = At(19685039, 5905511) },
        },
    };

    private static LinearAlgebra.Matricies.DoubleMatrix At(double x, double y)
    {
        var m = MathUtilities.MatrixIdentity();
        m[3, 0] = x;
        m[3, 1] = y;
        return m;
    }

    // The design the other side pushed (the export's file) is the project's latest revision.
    private void Pushed(MbaDesignData design)
    {
        var file = Path.GetTempFileName();
        using (var stream = File.Create(file))
            container.GetExportedValue<IDesignExportService>().ExportMBADesign(design, stream);
        var status = HttpStatusCode.OK;
        repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), "M1", RepositoryDomain.ECAD, It.IsAny<bool>(), out status))
            .Returns(new DesignRevisionData { ID = "R7", DesignUrl = new Uri(file).AbsoluteUri, Timestamp = new DateTime(2026, 12, 1) });
    }

    // Checked out into the assembly, each pushed part is a component of its board's part; a pull after the other side
    // moved one lists that part, and only it, as a moved multiboard part.
    [Fact]
    public void CheckedOutPartsArePlacedAndAMovedOneIsPulledAsAnMbaPartChange()
    {
        Pushed(Design(59055118));
        projects.Setup(p => p.SelectProjectUi(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData[]>(), true, true)).Returns(project);
        var userActions = container.GetExportedValue<IUserActionsService>();

        Assert.True(userActions.CheckoutLocalProjectFromServer(new UserActionsData(), true, true));

        var placed = assembly.ComponentAssembly.RootComponent.GetChildren();
        Assert.Equal(new[] { "B1", "B2" }, placed.Select(c => c.Name).OrderBy(n => n));
        Assert.All(placed, c => Assert.Same(board, c.Prototype));

        projects.SetupGet(p => p.CurrentProject).Returns(project);
        Pushed(Design(118110236));
        var changes = userActions.DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out _, out _);

        var moved = Assert.Single(changes.SelectMany(c => c.Changes));
        Assert.False(hasErrors);
        Assert.Equal((DataChangeObjectType.MbaPart, DataChangeType.Updated, "U1"), (moved.ObjectType, moved.ChangeType, moved.ComponentId));
    }
}
