/*
 * Tests that detected board changes reach the Inventor model: a hole resized and a component moved
 * between two versions of one board end up in the assembly's part and occurrence. Compose builds
 * the composition container that a pull uses and is shared with the other test classes. Compose
 * also writes two static members of StandardAddInServer through reflection, so each caller
 * overwrites what the last one set. The test has to seed the assembly with the current board
 * before it detects and applies changes, because detection compares against that board.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>
    /// A board pull applies the change kinds 022's change detection writes: the detection's changes between a
    /// board and the same board with one hole resized and one component moved, applied through the board design
    /// service on the Inventor stand-in.
    /// </summary>
    public class DetectedChangesTests
    {
        /// <summary>
        /// Board coordinates are 10000 per mil, so componentX 10000000 is 1000 mil (25.4 mm) and
        /// holeDiameter 393700 is about 1 mm.
        /// </summary>
        private static BoardDesignData Board(int holeDiameter, int componentX)
        {
            var type = new BoardComponentType { Id = "T1", BodyShape = new ComponentBodyShape { Height = 20000, ModelData = new Board3dBodyModelData { ModelIdOnServer = "M1", ModelFileHash = "H" } } };
            // The component is added to its type's Components and points back at the type, so the
            // two are linked both ways.
            type.Components.Add(new BoardComponent { Id = "C1", Designator = "U1", ComponentType = type, Location = new BoardPoint(componentX, 4000000, 0), Placement = BoardComponentPlacement.Top });
            var hole = new BoardHole { Designator = "H1", OriginalDesignator = "H1", UniqueID = "ID1", HoleType = HoleType.Round, Diameter = holeDiameter, Location = new BoardPoint(2000000, 2000000, 0) };
            // Outline 20000000 x 15000000 is 2000 x 1500 mil; thickness 629921 is about 1.6 mm at
            // 393701 per mm.
            return new BoardDesignData(new[] { type }, new[] { hole }, new BoardCutout[0], false)
            {
                BoardOutline = BoardSizeTests.Rectangle(0, 0, 20000000, 15000000),
                BoardThickness = 629921,
            };
        }

        // The core's services with the add-in's board design, document and hosting services, as a pull composes them,
        // hosted on app, with the add-in's error handling and Inventor application set as its Activate sets them.
        internal static CompositionContainer Compose(Application app, IServerConnectionService connection, IRepositoryService repository, IErrorHandlingService errors)
        {
            var addIn = typeof(StandardAddInServer).Assembly;
            // The whole core assembly is catalogued, but only three add-in types are, looked up by
            // full name, so other add-in exports stay out of the container.
            var container = new CompositionContainer(new AggregateCatalog(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly),
                new TypeCatalog(addIn.GetType("Melnotro.Designer.Mcad.InventorAddIn.BoardDesignService"), addIn.GetType("Melnotro.Designer.Mcad.InventorAddIn.DocumentService"), typeof(HostingService))));
            // The container exports itself so that parts importing a CompositionContainer receive
            // this one.
            container.ComposeExportedValue(container);
            // These exported values satisfy the imports that the catalogs do not cover; Mock.Of
            // gives loose mocks that return defaults.
            container.ComposeExportedValue(errors);
            container.ComposeExportedValue(Mock.Of<IDesignShapeService>());
            container.ComposeExportedValue(Mock.Of<IUiService>());
            container.ComposeExportedValue(Mock.Of<IServerSettingsService>());
            container.ComposeExportedValue(Mock.Of<IProductSpecificFlags>());
            container.ComposeExportedValue(connection);
            container.ComposeExportedValue(Mock.Of<IProjectService>());
            container.ComposeExportedValue(repository);
            container.ComposeExportedValue(Mock.Of<ISettingsService>());
            container.ComposeExportedValue(Mock.Of<IAnalyticsService>());
            container.ComposeExportedValue(Mock.Of<Melnotro.Designer.Mechatronic.Interfaces.ILocalSettings>());
            // Getting HostingService composes it, so this runs after every export above is in
            // place.
            container.GetExportedValue<HostingService>().Initialize(app);
            typeof(StandardAddInServer).GetProperty("ErrorHandlingService").SetValue(null, errors);
            // This private static field is set through reflection, as with the static property
            // above.
            typeof(StandardAddInServer).GetField("inventorApplication", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, app);
            return container;
        }

        // The board (1 mm hole H1, component U1 at 25.4 mm) is in the assembly as a pull leaves it; the other side's
        // board has a 2 mm H1 and U1 at 50.8 mm. The detection's changes, applied, give a 0.2 cm hole and U1 at 5.08 cm.
        [Fact]
        public void A_resized_hole_and_a_moved_component_detected_by_022_are_applied()
        {
            var app = new Application();
            // DefaultValue.Mock makes unset members return mocks instead of null.
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            var container = Compose(app, Mock.Of<IServerConnectionService>(), Mock.Of<IRepositoryService>(), errors.Object);
            var units = container.GetExportedValue<IMeasurementUnitsService>();

            var current = Board(393700, 10000000);
            var assembly = AddInTests.NewAssembly(app);
            // "P1" matches the ID of the ProjectData passed to ApplyChangesToProject below.
            assembly.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, "P1");
            var built = new DesignChangeItem { ChangeType = DataChangeType.OutlineChanged, ObjectType = DataChangeObjectType.BoardOutline, BoardOutlineChangeDetails = "" };
            var hole = new DesignChangeItem { ChangeType = DataChangeType.New, ObjectType = DataChangeObjectType.Hole, BoardObject = current.Holes.Single() };
            // The board is built directly with an outline change followed by the hole as New, so
            // the assembly holds the current board before any detection.
            new BoardConstructor(app, new TransformService(app, units), units, errors.Object, container.GetExportedValue<IBoardGeometryService>(), Mock.Of<IDesignShapeService>(), Mock.Of<ISketchSmartModificationService>())
                .ApplyBoardChanges(current, new[] { new DesignChangeItemsViewModel(built, false, HostingApplicationType.Inventor) { Changes = { built, hole } } }, assembly, null);
            var part = (PartDocument)app.Documents.Add(DocumentTypeEnum.kPartDocumentObject);
            part.SaveAs(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly.FullFileName), "U1.ipt"), false);
            // The part is saved next to the assembly as U1.ipt and placed with an identity matrix,
            // so it starts at the origin.
            var u1 = assembly.ComponentDefinition.Occurrences.Add(part.FullFileName, app.TransientGeometry.CreateMatrix());
            u1.SetDesignator("U1");
            u1.SetCollaborationComponentType(CollaborationComponentType.Component);
            app.ActiveDocument = assembly;

            var incoming = Board(787401, 20000000);
            // Incoming comes first and the held board second.
            var changes = container.GetExportedValue<IDesignChangeDetectionService>().DetectDesignChanges(incoming, current);
            container.GetExportedValue<IBoardDesignService>().ApplyChangesToProject(new ProjectData { ID = "P1" }, incoming, changes, null);

            // Single throws if the resize added a second hole feature instead of changing the
            // existing one.
            var holeFeature = ((PartDocument)assembly.FindBoard().Definition.Document).ComponentDefinition.Features.HoleFeatures.Cast<HoleFeature>().Single();
            // 787401 / 393701 is about 2 mm, which is 0.2 cm in Inventor's internal units, checked
            // to 5 decimals.
            Assert.Equal(0.2, (double)holeFeature.HoleDiameter.Value, 5);
            // Cell[1, 4] is the X translation: 20000000 / 10000 = 2000 mil = 50.8 mm = 5.08 cm.
            Assert.Equal(5.08, u1.Transformation.Cell[1, 4], 5);
        }
    }
}
