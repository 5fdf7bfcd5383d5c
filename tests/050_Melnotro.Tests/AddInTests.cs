using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using CreoApp.CreoHost;
using CreoStandIn;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Moq;
using NLog;
using Xunit;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Tests
{
    /// <summary>
    /// The add-in on the stand-in Creo session (stubs/CreoHost): its commands as their buttons run them. The full
    /// Start composes the add-in folder's catalogs, which load Plugin.Common's WPF types (not under Mono, see the
    /// README); the start is done here as Initialize does it after the composition: the error handling service, the
    /// hosting service on the session, the document service, the task pane and the commands, with the outside
    /// services (UI, server connection, projects, settings) as mocks.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// These flags reach private, public, instance and static members, so Set and the method
        /// lookups find whatever the classes declare.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Holds what Start wires, so a test can open models, set the active project context, and
        /// set up or verify the mocks.
        /// </summary>
        private sealed class Started
        {
            public CreoApplication App;
            public CregalbeVioService Documents;
            public CreoHostingService Hosting;
            public Mock<IUiService> Ui = new Mock<IUiService>();
            public Mock<IServerConnectionService> Connection = new Mock<IServerConnectionService>();
            public Mock<IProjectService> Projects = new Mock<IProjectService>();
            public Mock<ISettingsService> Settings = new Mock<ISettingsService>();
        }

        /// <summary>
        /// A Type target sets a static field with a null instance; any other target sets its own
        /// instance field. A misspelt field name makes GetField return null, and the call throws.
        /// </summary>
        private static void Set(object target, string field, object value) =>
            (target as Type ?? target.GetType()).GetField(field, Flags).SetValue(target is Type ? null : target, value);

        private static Started Start()
        {
            var s = new Started();
            var errors = new Mock<IErrorHandlingService>();
            errors.Setup(e => e.Logger).Returns(LogManager.GetLogger("050.Tests"));
            // ErrorHandlingService is set on the type itself, with a null target.
            typeof(MechatronicAddin).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
            var factory = new Mock<IApplicationSpecificServiceFactory>();
            // Settings asked for Creo come from the mock. Its design data configuration carries
            // the project it was given.
            factory.Setup(f => f.GetService<ISettingsService>(HostingApplicationType.Creo, It.IsAny<bool>())).Returns(s.Settings.Object);
            s.Settings.Setup(x => x.ApplicationSpecificDesignDataConfiguration(It.IsAny<ProjectData>(), It.IsAny<bool>(), It.IsAny<IDesignData>()))
                .Returns((ProjectData project, bool test, IDesignData design) => new CreoDesignDataConfiguration { Project = project });

            s.Documents = new CregalbeVioService();
            s.Hosting = new CreoHostingService();
            // Both services get the same four mocks, so a verify on the UI or connection mock sees
            // calls made through either one.
            foreach (var service in new object[] { s.Documents, s.Hosting })
            {
                Set(service, "errorHandlingService", errors.Object);
                Set(service, "projectService", s.Projects.Object);
                Set(service, "uiService", s.Ui.Object);
                Set(service, "serverConnectionService", s.Connection.Object);
            }
            // The document and hosting services refer to each other, so both are created first and
            // then linked.
            Set(s.Documents, "creoHost", s.Hosting);
            Set(s.Documents, "applicationSpecificServiceFactory", factory.Object);
            Set(s.Hosting, "documentService", s.Documents);

            s.App = new CreoApplication();
            s.Hosting.Initialize(s.App);
            s.App.CreateTaskPaneView();
            s.App.View.Initialize();
            var addin = new MechatronicAddin();
            Set(addin, "creoApp", s.App);
            Set(addin, "documentService", s.Documents);
            // RegisterCommands is non-public and is called by reflection. It adds the commands
            // that CreoSession.RunCommand invokes later.
            typeof(MechatronicAddin).GetMethod("RegisterCommands", Flags).Invoke(addin, null);
            return s;
        }

        internal static ProModel Open(string name, ProModel.MdlType type)
        {
            // The model is opened from the temp folder and returned as the session's current
            // model.
            CreoSession.OpenModel(name, (int)type, Path.GetTempPath());
            return ProModel.GetCurrent();
        }

        [Fact]
        public void A_pull_downloads_the_models_of_components_as_high_as_the_height_setting()
        {
            // The measurement units service is taken from the core assembly by name and composed
            // alone, so the height setting is converted as the service would convert it.
            var core = Assembly.Load("Melnotro.Designer.Mechatronic.Core");
            var units = new CompositionContainer(new TypeCatalog(core.GetType("Melnotro.Designer.Mechatronic.MeasurementUnitsService"))).GetExportedValue<IMeasurementUnitsService>();
            var errors = new Mock<IErrorHandlingService>();
            errors.Setup(e => e.Logger).Returns(LogManager.GetLogger("050.Tests"));
            var settings = new Mock<ISettingsService>();
            // The height threshold: components lower than it should have no model requested.
            settings.Setup(x => x.IgnoreComponentsSmallerThanHeight).Returns(1m);
            var repository = new Mock<IRepositoryService>();
            List<Board3dBodyModelData> downloaded = null;
            // The callback keeps the list the service asks to download. It stays null if no
            // download is asked for.
            repository.Setup(r => r.DownloadMissing3dBodyModels(It.IsAny<ServerConnectionData>(), It.IsAny<List<Board3dBodyModelData>>(), It.IsAny<string>(), It.IsAny<string>()))
                .Callback((ServerConnectionData c, List<Board3dBodyModelData> models, string folder, string projectFolder) => downloaded = models);
            var library = new PartsLibrary();
            // A new, unique data folder for each run.
            Set(library, "melnotroCodesignerDataFolder", Path.Combine(Path.GetTempPath(), "creo050-" + Guid.NewGuid().ToString("N")));
            // The design service is created by name, with non-public constructors allowed, and its
            // dependencies are written into its fields.
            var service = Activator.CreateInstance(typeof(PartsLibrary).Assembly.GetType("Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.CreoBoardDesignService"), true);
            foreach (var (field, value) in new (string, object)[] { ("measurementUnitsService", units), ("errorHandlingService", errors.Object), ("settingsService", settings.Object),
                ("repositoryService", repository.Object), ("serverConnectionService", new Mock<IServerConnectionService>().Object), ("partsLibrary", library) })
                Set(service, field, value);
            BoardComponentType Type(string name, int height) => new BoardComponentType { Id = name, BodyShape = new ComponentBodyShape { Height = height, ModelData = new Board3dBodyModelData { ModelDisplayName = name } } };
            // 393000 and 394000 fall just below and just above 393700, the units in 1 mm, so only
            // HIGH should be requested.
            var board = new BoardDesignData(new[] { Type("LOW", 393000), Type("HIGH", 394000) }, new BoardHole[0], new BoardCutout[0], false);
            Open("BOARD050", ProModel.MdlType.PRO_ASSEMBLY);

            // The height setting (1) goes to board coordinates as Mm: 1 mm is 393700.
            service.GetType().GetMethod("ApplyChangesToBoard").Invoke(service, new object[] { new CreoDesignDataConfiguration { Project = new ProjectData { ModelName = "BOARD050", RepositoryID = "R1" } },
                board, new List<DesignChangeItemsViewModel>(), null, false, null, false });

            Assert.Equal(new[] { "HIGH" }, downloaded.Select(m => m.ModelDisplayName));
        }

        [Fact]
        public void CoDesigner_button_shows_the_panel()
        {
            var s = Start();
            // Start leaves the ribbon file and the command list in the session. The first five
            // entries are the add-in's commands, in the order they are registered.
            Assert.Equal("otk_install_test.rbn", CreoSession.RibbonFile);
            Assert.Equal(new[] { "Melnotro_CoDesigner", "Melnotro_Enclosure", "Melnotro_BendUnbend", "MelnotroSuppressUnsuppressBends", "MelnotroContinueHarnessAfterMapping" },
                CreoSession.Commands.Select(c => c.Item1).Take(5));

            CreoSession.RunCommand("Melnotro_CoDesigner");

            // Running the command makes the task pane view visible.
            Assert.True(s.App.View.Visible);
        }

        [Fact]
        public void Enclosure_is_refused_without_the_enclosure_exchange_feature()
        {
            var s = Start();
            var assembly = Open("ENCLOSURE_TOP", ProModel.MdlType.PRO_ASSEMBLY);
            // With an active project context on the enclosure assembly, the command reaches its
            // licence check.
            s.Documents.ActiveProjectContext = new DocumentProjectData { ID = "P1", ProjectAssembly = assembly.AsAssembly() };

            CreoSession.RunCommand("Melnotro_Enclosure");

            // The connection mock returns false by default, so the feature is refused and the
            // upgrade licence prompt is shown once.
            s.Connection.Verify(c => c.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange"), Times.Once);
            s.Ui.Verify(u => u.ShowUpgradeLicenseUi(It.IsAny<LicenseVm>(), true), Times.Once);
        }

        [Fact]
        public void Bend_unbend_suppresses_the_bends_of_the_flex_regions_then_resumes_them()
        {
            var s = Start();
            // Each flex part gets a planar surface feature whose Region parameter names the part.
            // Only FLEX_1 gets bends.
            foreach (var part in new[] { "FLEX_1", "FLEX_2" })
            {
                Open(part, ProModel.MdlType.PRO_PART);
                int planar = CreoSession.AddFeature(part, 2, (int)ProFeatureType.PRO_FEAT_PROTRUSION_SURF, "PLANAR");
                CreoSession.SetFeatureParameter(part, planar, "Region", part);
            }
            int bend1 = CreoSession.AddFeature("FLEX_1", 2, (int)ProFeatureType.PRO_FEAT_BEND, "BEND_1");
            int bend2 = CreoSession.AddFeature("FLEX_1", 2, (int)ProFeatureType.PRO_FEAT_BEND, "BEND_2");
            var board = Open("RIGID_FLEX", ProModel.MdlType.PRO_ASSEMBLY).AsAssembly();
            // Both parts are placed in RIGID_FLEX. Its project guid, P2, matches the current
            // multiboard project and the active context.
            CreoSession.AddFeature("RIGID_FLEX", 1, (int)ProFeatureType.PRO_FEAT_COMPONENT, "FLEX_1", "FLEX_1", 2);
            CreoSession.AddFeature("RIGID_FLEX", 1, (int)ProFeatureType.PRO_FEAT_COMPONENT, "FLEX_2", "FLEX_2", 2);
            ProParameter.CreateModelStringParameter(board, "MelnotroMCAD_ProjectGuid", "P2");
            s.Projects.Setup(p => p.CurrentProject).Returns(new ProjectData { ID = "P2", Name = "RIGID_FLEX", ProjectType = ProjectType.Multiboard });
            s.Documents.ActiveProjectContext = new DocumentProjectData { ID = "P2", ProjectAssembly = board };

            // The first run moves both bends to status 5. The second run of the same command
            // brings them back to 0.
            CreoSession.RunCommand("Melnotro_BendUnbend");
            Assert.Equal(5, CreoSession.FeatureStatus("FLEX_1", bend1));
            Assert.Equal(5, CreoSession.FeatureStatus("FLEX_1", bend2));

            CreoSession.RunCommand("Melnotro_BendUnbend");
            Assert.Equal(0, CreoSession.FeatureStatus("FLEX_1", bend1));
            Assert.Equal(0, CreoSession.FeatureStatus("FLEX_1", bend2));
        }

        [Fact]
        public void Harness_design_data_is_kept_on_the_harness_and_read_back()
        {
            var s = Start();
            Open("CABLING", ProModel.MdlType.PRO_ASSEMBLY);
            CreoSession.AddHarness("CABLING", "CABLING_HARNESS");
            // Refreshing lets hosting see the harness just added to the open assembly.
            s.Hosting.RefreshCurrentDocument();
            var design = new HarnessDesign();
            design.Connectors.Add(new Connector { Designator = "J1", Type = ConnectorType.Connector });
            design.Connectors.Add(new Connector { Designator = "J2", Type = ConnectorType.Splice });
            // Length and UserLength differ, so the read-back shows that each is kept on its own.
            design.Wires.Add(new Wire { Designator = "W1", DesignatorFrom = "J1", PinFrom = "1", DesignatorTo = "J2", PinTo = "1", Length = 1250, UserLength = 1300 });

            s.Documents.UpdateSavedHarnessDesign(design);
            // The read returns what the update stored: the connectors in order with their types,
            // and the wire's ends with both lengths.
            var read = s.Documents.GetSavedHarnessDesign(null, false, false);

            Assert.Equal(new[] { "J1", "J2" }, read.Connectors.Select(c => c.Designator));
            Assert.Equal(ConnectorType.Splice, read.Connectors[1].Type);
            var wire = Assert.Single(read.Wires);
            Assert.Equal(("J1", "J2", 1250L, (long?)1300), (wire.DesignatorFrom, wire.DesignatorTo, wire.Length, wire.UserLength));
        }
    }
}
