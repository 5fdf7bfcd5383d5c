using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using CreoApp.CreoHost;
using CreoStandIn;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>
    /// A multiboard project on Creo: the add-in's multiboard design service, document and hosting services on the
    /// stand-in session (stubs/CreoHost), the core's export, import, change detection and user actions. The board
    /// project's assembly was checked out before (it is in session); checking out its board again goes through the
    /// user actions with the board design service a mock.
    /// </summary>
    public class MultiboardTests
    {
        /// <summary>
        /// Lets Set reach both private and public instance fields.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        private readonly ProjectData project = new ProjectData { ID = "M1", Name = "Rack", ProjectType = ProjectType.SystemDesign };
        private readonly ProjectData board = new ProjectData { ID = "G7", Name = "Main", ModelName = "MAIN" };
        private readonly Mock<IProjectService> projects = new Mock<IProjectService>();
        private readonly Mock<IRepositoryService> repository = new Mock<IRepositoryService>();
        private readonly Mock<IBoardDesignService> boards = new Mock<IBoardDesignService>();
        private readonly CompositionContainer container;
        /// <summary>
        /// Gives each instance its own rack assembly name, so repeated construction never opens a
        /// second model under the same name.
        /// </summary>
        private readonly string rack = "RACK" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        /// <summary>
        /// GetField returns null when the name does not match a field, and SetValue then throws, so
        /// a renamed field fails the constructor.
        /// </summary>
        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Flags).SetValue(target, value);

        public MultiboardTests()
        {
            var core = typeof(DesignChangesPolicy).Assembly;
            var addin = typeof(PartsLibrary).Assembly;
            container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(core), new TypeCatalog(typeof(MultiboardDesignService), typeof(PartsLibrary),
                addin.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings.CreoSettingsService"))));
            // DefaultValue.Mock makes members without a setup return mocks instead of null.
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            errors.Setup(e => e.Logger).Returns(LogManager.GetLogger("050.Tests"));
            // A static property, so the error service is shared by everything in the process that
            // reads it.
            typeof(MechatronicAddin).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
            var connection = new Mock<IServerConnectionService>();
            connection.Setup(c => c.CheckConnectionStatus(It.IsAny<bool>(), It.IsAny<bool>())).Returns(new ServerConnectionData { VaultSessionID = "S" });
            projects.Setup(p => p.GetAvailableProjects(It.IsAny<ServerConnectionData>(), It.IsAny<UiProgressData>())).Returns(() => new[] { project, board });
            var factory = new Mock<IApplicationSpecificServiceFactory>();
            // The factory hands out these services only when asked for the Ecad application type.
            factory.Setup(f => f.GetService<IServerConnectionService>(HostingApplicationType.Ecad, It.IsAny<bool>())).Returns(connection.Object);
            factory.Setup(f => f.GetService<IProjectService>(HostingApplicationType.Ecad, It.IsAny<bool>())).Returns(projects.Object);

            // The add-in's document and hosting services, as the add-in's start sets them up.
            var documents = new CregalbeVioService();
            var hosting = new CreoHostingService();
            foreach (var service in new object[] { documents, hosting })
            {
                // Both services get the same four dependencies.
                Set(service, "errorHandlingService", errors.Object);
                Set(service, "projectService", projects.Object);
                Set(service, "uiService", new Mock<IUiService>().Object);
                Set(service, "serverConnectionService", connection.Object);
            }
            // The two services refer to each other, and these links must be in place before
            // Initialize runs.
            Set(documents, "creoHost", hosting);
            Set(documents, "applicationSpecificServiceFactory", factory.Object);
            Set(hosting, "documentService", documents);
            hosting.Initialize(new CreoApplication());

            container.ComposeExportedValue(container);
            // Exported under their interface types, so imports of those contracts resolve to these
            // instances.
            container.ComposeExportedValue<IDocumentService>(documents);
            container.ComposeExportedValue<Interfaces.ICreoHostingService>(hosting);
            container.ComposeExportedValue(factory.Object);
            container.ComposeExportedValue(errors.Object);
            container.ComposeExportedValue(connection.Object);
            container.ComposeExportedValue(projects.Object);
            container.ComposeExportedValue(repository.Object);
            container.ComposeExportedValue(boards.Object);
            container.ComposeExportedValue(new Mock<IDesignShapeService>().Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
            container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
            container.ComposeExportedValue(new Mock<IAnalyticsService>().Object);
            container.ComposeExportedValue(new Mock<IHashingService>().Object);
            container.ComposeExportedValue(new Mock<Melnotro.Designer.Mechatronic.Interfaces.ILocalSettings>().Object);
            container.ComposeExportedValue(Mock.Of<IHostingEnvironmentService>(h => h.HostApp == HostingApplicationType.Creo));

            // The board project checked out before (its assembly in session), and the new assembly the multiboard
            // project is checked out into (the current window).
            CreoSession.OpenModel("MAIN", 1, Path.GetTempPath());
            // Tags MAIN with project G7 while it is the current model, before the rack is opened;
            // G7's ModelName is also MAIN.
            ProParameter.CreateModelStringParameter(ProModel.GetCurrent(), "MelnotroMCAD_ProjectGuid", "G7");
            CreoSession.OpenModel(rack, 1, Path.GetTempPath());
            // Makes M1 the active project, with the rack, the current model, as its assembly.
            documents.ActiveProjectContext = new DocumentProjectData { ID = "M1", ProjectAssembly = ProModel.GetCurrent().AsAssembly() };
            // Lets the hosting service pick up the newly opened current document.
            hosting.RefreshCurrentDocument();
            // The board's latest design is the one its assembly already has.
            var mainBoard = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false) { BoardLayers = new List<BoardLayer>() };
            // For G7, with any cache and the remaining arguments false and null, the board service
            // returns the design already in MAIN.
            boards.Setup(b => b.GetDesignDataForProject(It.Is<ProjectData>(p => p.ID == "G7"), It.IsAny<Contracts.Settings.Caching.ServerSettingsLazyCache>(), false, null)).Returns(mainBoard);
            var boardFile = Path.GetTempFileName();
            using (var stream = File.Create(boardFile))
                container.GetExportedValue<IDesignExportService>().ExportDesign(mainBoard, stream);
            Revision("G7", boardFile);
        }

        /// <summary>
        /// Each call sets up the repository so that projectId's last revision points at the file
        /// through a file URI and reports HttpStatusCode.OK through the out parameter; a later call
        /// for the same id takes precedence, because Moq uses the most recent matching setup.
        /// </summary>
        private void Revision(string projectId, string file)
        {
            var status = HttpStatusCode.OK;
            repository.Setup(r => r.GetLastRevision(It.IsAny<ServerConnectionData>(), projectId, RepositoryDomain.ECAD, It.IsAny<bool>(), out status))
                .Returns(new DesignRevisionData { ID = "R" + projectId, DesignUrl = new Uri(file).AbsoluteUri });
        }

        /// <summary>
        /// Two parts, U1 and U3, both referencing board project G7; only U1's x position depends on
        /// the argument.
        /// </summary>
        private static MbaDesignData Design(double mainX) => new MbaDesignData
        {
            Unit = BoardUnitType.mm,
            Children =
            {
                new MbaPartPcb { UID = "U1", Name = "Main", Designator = "B1", ManagedProjectGuid = "G7", LocalTransform = At(mainX, 200000) },
                new MbaPartPcb { UID = "U3", Name = "Main", Designator = "B2", ManagedProjectGuid = "G7", LocalTransform = At(0, 0) },
            },
        };

        /// <summary>
        /// Passes x and y, with the other arguments fixed at 0 or 1.
        /// </summary>
        private static LinearAlgebra.Matricies.DoubleMatrix At(double x, double y) => MathUtilities.GetTransformationMatrix(0, 0, 0, x, y, 0, 1, 1, 1);

        // The design the other side pushed (the export's file) is the project's latest revision.
        private void Pushed(MbaDesignData design)
        {
            var file = Path.GetTempFileName();
            using (var stream = File.Create(file))
                container.GetExportedValue<IDesignExportService>().ExportMBADesign(design, stream);
            Revision("M1", file);
        }

        // Checked out into the assembly, each pushed part is a component of the board's assembly keeping its UID; a
        // pull with nothing changed lists no change, and after the other side moved one part it lists that part, and
        // only it, as a moved multiboard part.
        [Fact]
        public void Checked_out_parts_are_paired_by_UID_and_only_a_moved_one_is_pulled()
        {
            // U1 starts at x 1500000.
            Pushed(Design(1500000));
            // Simulates the user choosing the multiboard project M1 in the selection UI.
            projects.Setup(p => p.SelectProjectUi(It.IsAny<ServerConnectionData>(), It.IsAny<ProjectData[]>(), true, true)).Returns(project);
            var userActions = container.GetExportedValue<IUserActionsService>();

            Assert.True(userActions.CheckoutLocalProjectFromServer(new UserActionsData(), true, true));

            var placed = CreoSession.Features(rack).Where(f => f.Item2 == 1000).ToList();
            // Two pushed parts, both referencing G7's model, give two placements of MAIN in the
            // rack.
            Assert.Equal(new[] { "MAIN", "MAIN" }, placed.Select(f => f.Item3));

            // Change detection works on the current project, which is now M1.
            projects.SetupGet(p => p.CurrentProject).Returns(project);
            var unchanged = userActions.DetectIncomingDesignChanges(new UserActionsData(), out var hasErrors, out _, out _);
            Assert.False(hasErrors);
            // The revision is the one just checked out, so no change is listed.
            Assert.Empty(unchanged.SelectMany(c => c.Changes));

            // U1 moves from x 1500000 to 3000000 while U3 stays at the origin.
            Pushed(Design(3000000));
            // Assert.Single fails on zero changes or more than one, so U3 must not be listed.
            var moved = Assert.Single(userActions.DetectIncomingDesignChanges(new UserActionsData(), out hasErrors, out _, out _).SelectMany(c => c.Changes));
            Assert.Equal((DataChangeObjectType.MbaPart, DataChangeType.Updated, "U1"), (moved.ObjectType, moved.ChangeType, moved.ComponentId));
        }
    }
}
