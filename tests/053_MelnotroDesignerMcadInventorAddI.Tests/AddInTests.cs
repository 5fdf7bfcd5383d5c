/*
 * Exercises the Inventor add-in on a new Inventor Application object. StartCommands sets the
 * add-in's application and UI service by reflection, then invokes InitialiseCommands, so the tests
 * reach the buttons and feature checks without a full activation. The command tests toggle the
 * CoDesigner panel and check that a scheduled cutout made as a join extrude is refused once and
 * removed. The round-trip tests build a board and a placed component from pulled data through the
 * add-in's classes and transform service, then read them back in board coordinates. Core,
 * NewAssembly and Change are also used by other test classes here.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>
    /// The add-in on the stand-in Inventor program: its commands and the check of the features they lead to, and the
    /// placement of pulled components and its read-back on export. The full Activate composes the add-in folder's
    /// catalogs, which the build does not hold (see the README section); the command part is started as
    /// InitialiseCommands does it, with the UI service it uses.
    /// </summary>
    public class AddInTests
    {
        /// <summary>
        /// Both fields are set before InitialiseCommands is invoked, and the mock is returned so
        /// tests can verify the messages shown.
        /// </summary>
        private static (StandardAddInServer addIn, Application app, Mock<IUiService> ui) StartCommands()
        {
            var app = new Application();
            var addIn = new StandardAddInServer();
            var ui = new Mock<IUiService>();
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            // The null target works because inventorApplication is static, so each call replaces
            // the application for every add-in instance.
            typeof(StandardAddInServer).GetField("inventorApplication", flags).SetValue(null, app);
            typeof(StandardAddInServer).GetField("uiService", flags).SetValue(addIn, ui.Object);
            typeof(StandardAddInServer).GetMethod("InitialiseCommands", flags).Invoke(addIn, null);
            return (addIn, app, ui);
        }

        /// <summary>
        /// Builds the core's measurement units service from its type name alone.
        /// </summary>
        private static IMeasurementUnitsService Units() => Core<IMeasurementUnitsService>("Melnotro.Designer.Mechatronic.MeasurementUnitsService");

        /// <summary>
        /// Composes a container over just the one named type from the core assembly.
        /// GetExportedValue throws unless there is exactly one export of T, and it fails if the
        /// type imports anything this catalog cannot supply.
        /// </summary>
        internal static T Core<T>(string type) =>
            new CompositionContainer(new TypeCatalog(Assembly.Load("Melnotro.Designer.Mechatronic.Core").GetType(type))).GetExportedValue<T>();

        // A new assembly, saved as Board.iam in a folder of its own.
        internal static AssemblyDocument NewAssembly(Application app)
        {
            // Each assembly is saved into its own folder under the temp path, named by a fresh
            // GUID in 32-digit form, so tests never share a file.
            var assembly = (AssemblyDocument)app.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject);
            assembly.SaveAs(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "inv053-" + Guid.NewGuid().ToString("N"), "Board.iam"), false);
            return assembly;
        }

        /// <summary>
        /// Wraps one change item in a row view model for Inventor. The same item is the row's
        /// change and the only entry in its Changes list, with empty outline details.
        /// </summary>
        internal static DesignChangeItemsViewModel Change(DataChangeType type, DataChangeObjectType objectType, BoardObject o)
        {
            // A row holds its change as the change detection adds it.
            var change = new DesignChangeItem { ChangeType = type, ObjectType = objectType, BoardObject = o, BoardOutlineChangeDetails = "" };
            return new DesignChangeItemsViewModel(change, false, HostingApplicationType.Inventor) { Changes = { change } };
        }

        [Fact]
        public void CoDesigner_button_toggles_the_panel()
        {
            var (_, app, _) = StartCommands();
            // The test adds the dockable window itself, hidden, so the button's first press must
            // show it.
            var panel = app.UserInterfaceManager.DockableWindows.Add("adc95bc7-8bc9-48f5-a9e3-4c1f781d1370", "MelnotroDesignerCollaboration_DW_1", "Melnotro CoDesigner");
            panel.Visible = false;

            // The button is found by its internal name among the control definitions that
            // InitialiseCommands created.
            var button = (ButtonDefinition)app.CommandManager.ControlDefinitions["MelnotroCoDesignerPanel"];
            button.Execute();
            Assert.True(panel.Visible);
            // A second press checks the toggle in the other direction.
            button.Execute();
            Assert.False(panel.Visible);
        }

        [Fact]
        public void A_cutout_made_without_cut_is_refused_and_removed()
        {
            var (addIn, app, ui) = StartCommands();
            // Sets cutoutScheduled directly, as if the cutout command had been pressed just before
            // the extrude.
            typeof(StandardAddInServer).GetField("cutoutScheduled", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(addIn, true);
            var part = (PartDocument)app.Documents.Add(DocumentTypeEnum.kPartDocumentObject);
            var extrudes = part.ComponentDefinition.Features.ExtrudeFeatures;

            // A join extrude 0.16 cm deep, so a feature added while a cutout is scheduled that is
            // not a cut.
            var join = extrudes.CreateExtrudeDefinition(null, PartFeatureOperationEnum.kJoinOperation);
            join.SetDistanceExtent(0.16, PartFeatureExtentDirectionEnum.kPositiveExtentDirection);
            extrudes.Add(join);

            // Exactly one message with this text and an empty second argument, and no extrude
            // left, show the feature was refused and deleted.
            ui.Verify(u => u.ShowErrorMessage("Creating cutout using Cut feature..", ""), Times.Once);
            Assert.Equal(0, extrudes.Count);

            // One press applies to one feature: the next extrude is ordinary.
            extrudes.Add(join);
            // The same definition added again stays, and no second message appears, so one
            // scheduled cutout covers a single feature.
            Assert.Equal(1, extrudes.Count);
            ui.Verify(u => u.ShowErrorMessage(It.IsAny<string>(), It.IsAny<string>()), Times.Once);
        }

        [Fact]
        public void A_pulled_board_is_built_and_exported_back_at_its_coordinates()
        {
            var app = new Application();
            var units = Units();
            var geometry = Core<IBoardGeometryService>("Melnotro.Designer.Mechatronic.Core.BoardGeometryService");
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            var transforms = new TransformService(app, units);
            // A 400000 x 200000 outline in board coordinates, closed by repeating (0,0).
            var corners = new[] { new BoardPoint(0, 0), new BoardPoint(400000, 0), new BoardPoint(400000, 200000), new BoardPoint(0, 200000), new BoardPoint(0, 0) };
            // A round hole 30000 across at (100000, 50000), at z 0.
            var hole = new BoardHole { Designator = "H1", UniqueID = "ID1", HoleType = HoleType.Round, Diameter = 30000, Location = new BoardPoint(100000, 50000, 0) };
            // No components or cutouts. The outline is a single closed polyline.
            var pulled = new BoardDesignData(new BoardComponentType[0], new[] { hole }, new BoardCutout[0], false)
                { BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = corners } } }, BoardThickness = 15748 };
            var assembly = NewAssembly(app);

            // The pull of a new board: the outline part (board lengths in the units BoardConstructor and the shape
            // converter pass), then its holes.
            new BoardConstructor(app, transforms, units, errors.Object, geometry, Mock.Of<IDesignShapeService>(), Mock.Of<ISketchSmartModificationService>())
                .ApplyBoardChanges(pulled, new[] { Change(DataChangeType.Modification, DataChangeObjectType.BoardOutline, null), Change(DataChangeType.New, DataChangeObjectType.BoardHole, hole) }, assembly, null);
            // 15748 board coordinates (1.5748 mil) are 0.004 cm.
            Assert.Equal(0.004, assembly.GetBoardThickness(), 6);

            // The push reads the board back (in the units BoardExporter passes) as it was pulled.
            var composition = new Mock<IComponentCompositionService>();
            // Only the units service and a changes-policy mock are set up; any other Resolve on
            // this loose mock returns null.
            composition.Setup(c => c.Resolve<IMeasurementUnitsService>()).Returns(units);
            composition.Setup(c => c.Resolve<IDesignChangesPolicy>()).Returns(Mock.Of<IDesignChangesPolicy>());
            var exporter = new BoardExporter(transforms, null, composition.Object, errors.Object, null, geometry, null, null);
            var pushed = new InventorBoardDesingData(transforms, new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], new BoardArea[0], errors.Object);
            // The board data is filled through the ref argument.
            exporter.GetBoardDataFromAssembly(assembly, null, ref pushed);
            // The thickness returns as exactly 15748, so the board-to-cm conversion round-trips
            // without loss at this value.
            Assert.Equal(15748, pushed.BoardThickness);
            // The points are compared one by one with the pulled corners, closing point included.
            Assert.Equal(corners, ((PolylineShape)pushed.BoardOutline.Shapes.Single()).Points);
            // Assert.Single fails unless exactly one hole is collected from the assembly.
            var pushedHole = Assert.Single(exporter.CollectBoardHolesFromAssembly(assembly, null));
            Assert.Equal((hole.Location, hole.Diameter), (pushedHole.Location, pushedHole.Diameter));
        }

        /// <summary>
        /// Both sides use the same 30-degree rotation, so only the placement varies between cases.
        /// </summary>
        [Theory]
        [InlineData(BoardComponentPlacement.Top, 30)]
        [InlineData(BoardComponentPlacement.Bottom, 30)]
        public void A_pulled_component_is_placed_and_exported_back_with_its_placement(BoardComponentPlacement side, double rotation)
        {
            var app = new Application();
            var units = Units();
            var transforms = new TransformService(app, units);
            // With this range a top component sits at z 62 and a bottom one at z 0, as the matrix
            // asserts below show.
            var zRange = new BoardZRange(62, 0);
            var pulled = new BoardComponent { Designator = "U1", Location = new BoardPoint(1000, 2000, 0), Rotation = rotation, Placement = side };

            // As BoardDesignService places it: board placement, translation to Inventor units, Inventor matrix.
            var matrix = transforms.ConvertDoubleMatrixToInventorMatrix(transforms.TranslationPcbToInventor(pulled.GetComponentTransformationOnBoard(zRange)));
            // Board coordinates (10000 a mil) in cm: 1000 is 0.000254, 2000 is 0.000508, 62 is 0.000015748.
            Assert.Equal(0.000254, matrix.Cell[1, 4], 9);
            // 2000 board units is 0.2 mil, and at 0.00254 cm a mil that is 0.000508 cm.
            Assert.Equal(0.000508, matrix.Cell[2, 4], 9);
            // On top, 62 units is 0.0062 mil, or 0.000015748 cm; on the bottom the component sits
            // at 0.
            Assert.Equal(side == BoardComponentPlacement.Top ? 0.000015748 : 0, matrix.Cell[3, 4], 9);
            // Cell[3,3] is the matrix's z scale: +1 on top and -1 on the bottom, where the
            // placement mirrors z.
            Assert.Equal(side == BoardComponentPlacement.Top ? 1 : -1, matrix.Cell[3, 3], 9);

            // As BoardExporter reads an occurrence back: transformation in board units, applied to a new component.
            var geometry = new Mock<IBoardGeometryService>().Object;
            var exported = new BoardComponent();
            // The matrix becomes a transformation again, with its translation converted from
            // Inventor units using BoardUnitType.Mil.
            var placement = transforms.ConvertInventorMatrixToTransformation(matrix)
                .ConvertTranslation(d => units.ConvertFromInventorUnits(d, BoardUnitType.Mil));
            Assert.Equal(side == BoardComponentPlacement.Top, geometry.IsTransformationOnTopOfBoard(placement.TransformationMatrix, zRange));
            geometry.ConvertTransformAndApplyToComponent(exported, zRange, placement);

            Assert.Equal(side, exported.Placement);
            Assert.Equal(rotation, exported.Rotation, 6);
            Assert.Equal(new BoardPoint(1000, 2000, 0), exported.Location);
        }
    }
}
