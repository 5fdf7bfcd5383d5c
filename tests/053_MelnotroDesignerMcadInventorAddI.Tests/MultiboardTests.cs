using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>
    /// A multiboard project on Inventor: the Inventor multiboard design service, hosting and document
    /// services, the core's export, import, change detection and user actions, the Inventor stand-in. The checkout
    /// places the board's assembly (checked out through the user actions, the project service opening its saved file)
    /// once per part of the pushed design; a pull pairs the assembly's parts with the design's by UID.
    /// </summary>
    public class MultiboardTests
    {
        private readonly ProjectData project = new ProjectData { ID = "M1", Name = "Rack", ProjectType = ProjectType.SystemDesign };
        private readonly ProjectData boardProject = new ProjectData { ID = "G7", Name = "Main", ProjectType = ProjectType.PCB };
        private readonly Mock<IProjectService> projects = new Mock<IProjectService>();
        private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
        private readonly Mock<IBoardDesignService> boards = new Mock<IBoardDesignService>();
        private readonly CompositionContainer container;
        private readonly Application app = new Application();
        private readonly AssemblyDocument assembly;
        private readonly string boardFile;

        public MultiboardTests()
        {
            var core = typeof(DesignChangesPolicy).Assembly;
            var addIn = typeof(StandardAddInServer).Assembly;
            var hashing = Assembly.Load("Melnotro.Designer.Mechatronic.Core.Windows").GetType("Melnotro.Designer.Mechatronic.HashingService");
            container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(core),
                new TypeCatalog(typeof(InventorMultiboardDesignService), typeof(HostingService), addIn.GetType("Melnotro.Designer.Mcad.InventorAddIn.DocumentService"), hashing)));
            var geometry = new Mock<IBoardGeometryService>();
            geometry.Setup(g => g.SimplifyPolyline(It.IsAny<PolylineShape>(), It.IsAny<int>())).Returns((PolylineShape p, int e) => p);
            var connection = new Mock<IServerConnectionService>();
            connection.Setup(c => c.CheckConnectionStatus(It.IsAny<bool>(), It.IsAny<bool>())).Returns(new ServerConnectionData { VaultSessionID = "S" });
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(geometry.Object);
            container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            container.ComposeExportedValue(boards.Object);
            container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
            container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
            container.ComposeExportedValue(new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object);
            container.ComposeExportedValue(connection.Object);
            container.ComposeExportedValue(projects.Object);
            container.ComposeExportedValue(repository.Object);
            container.GetExportedValue<HostingService>().Initialize(app);

            // The board project's assembly, saved and closed (its checkout opens it), and the new saved assembly the
            // multiboard project is checked out into.
            var folder = Path.Combine(Path.GetTempPath(), "inv053-mba-" + Guid.NewGuid().ToString("N"));
            boardFile = Path.Combine(folder, "Main.iam");
            var board = (AssemblyDocument)app.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject);
            board.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, "G7");
            board.SetParameter(ParamsStorage.ProjectParameterManagedProjectName, "Main");
            board.SetParameter(ParamsStorage.ProjectParameterManagedProjectType, "PCB");
            board.SaveAs(boardFile, false);
            board.Close(true);
            assembly = (AssemblyDocument)app.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject);
            assembly.SaveAs(Path.Combine(folder, "Rack.iam"), false);

            projects.Setup(p => p.GetAvailableProjects(It.IsAny<ServerConnectionData>(), It.IsAny<UiProgressData>())).Returns(new[] { project, boardProject });
            // The board's checkout opens its assembly, which then holds the checked-out design (the board design service,
            // not under test here, reads it back as checked out).
            projects.Setup(p => p.CheckoutProject(It.Is<ProjectData>(d => d.ID == "G7"), It.IsAny<IDesignData>())).Callback((ProjectData p, IDesignData design) =>
            {
                app.Documents.Open(boardFile);
                boards.Setup(b => b.GetDesignDataForProject(p, It.IsAny<ServerSettingsLazyCache>(), It.IsAny<bool>(), It.IsAny<UiProgressData>())).Returns(design);
            });
            Revision("G7", stream => container.GetExportedValue<IDesignExportService>().ExportDesign(new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
            {
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] { new BoardPoint(0, 0), new BoardPoint(100000, 0), new BoardPoint(100000, 50000), new BoardPoint(0, 50000) } } } },
                BoardThickness = 16000,
                BoardLayers = new List<BoardLayer>(),
            }, stream));
        }

        private static MbaDesignData Design(double mainX) => new MbaDesignData
        {
            Unit = BoardUnitType.AdCoord,
            Children =
            {
                new MbaPartPcb { UID = "U1", Name = "Main", Designator = "B1", ManagedProjectGuid = "G7", LocalTransform = At(mainX, 20000) },
                new MbaPartPcb { UID = "U3", Name = "Main", Designator = "B2", ManagedProjectGuid = "G7", LocalTransform = At(400000, 0) },
            },
        };

        private static LinearAlgebra.Matricies.DoubleMatrix At(double x, double y) => MathUtilities.GetTransformationMatrix(0, 0, 0, x, y, 0, 1, 1, 1);

        // The project's latest revision on the other side is the export's file.
        private void Revision(string projectId, Action<Stream> export)
        {
            var file = Path.GetTempFileName();
            using (var stream = File.Create(file))
                export(stream);
            var status = HttpStatusCode.OK;
            repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), projectId, RepositoryDomain.ECAD, It.IsAny<bool>(), out status))
                .Returns(new DesignRevisionData { ID = "R-" + projectId, DesignUrl = new Uri(file).AbsoluteUri });
        }

        private void Pushed(MbaDesignData design) => Revision("M1", stream => container.GetExportedValue<IDesignExportService>().ExportMBADesign(design, stream));

        private IEnumerable<DesignChangeItem> Pull(IUserActionsService userActions)
        {
            var changes = userActions.DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out _, out _);
            Assert.False(hasErrors);
            return changes?.SelectMany(c => c.Changes) ?? Enumerable.Empty<DesignChangeItem>();
        }

        // Checked out into the assembly, each pushed part is an occurrence of its board's assembly, away from the
        // origin; a pull with nothing changed lists no change, and after the other side moved one part it lists that
        // part, and only it, as a moved multiboard part.
        [Fact]
        public void CheckedOutPartsArePairedByUidSoOnlyAMovedOneIsPulledAsAChange()
        {
            Pushed(Design(150000));
            projects.Setup(p => p.SelectProjectUi(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData[]>(), true, true)).Returns(project);
            var userActions = container.GetExportedValue<IUserActionsService>();

            Assert.True(userActions.CheckoutLocalProjectFromServer(new UserActionsData(), true, true));

            var placed = assembly.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>().ToList();
            Assert.Equal(2, placed.Count);
            Assert.All(placed, o => Assert.Equal(boardFile, ((Document)o.Definition.Document).FullFileName));

            projects.SetupGet(p => p.CurrentProject).Returns(project);
            Assert.Empty(Pull(userActions));

            Pushed(Design(300000));
            var moved = Assert.Single(Pull(userActions));
            Assert.Equal((DataChangeObjectType.MbaPart, DataChangeType.Updated, "U1"), (moved.ObjectType, moved.ChangeType, moved.ComponentId));
        }
    }
}
