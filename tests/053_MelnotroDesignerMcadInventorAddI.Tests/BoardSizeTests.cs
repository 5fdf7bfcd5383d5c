/*
 * Builds a board in an Inventor assembly with BoardConstructor, then reads it back through the
 * add-in's board design service. The test checks that lengths go into centimetres and come back
 * out as the same board coordinates. The change list is written by hand: an outline change and two
 * new cutouts, one through and one a cavity. For the push, the internal BoardDesignService and
 * DocumentService are composed by name together with HostingService, which is initialised on the
 * same Application the board was built in.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using Inventor;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mcad.InventorAddIn.Tests
{
    /// <summary>
    /// A pulled board is built at its real size in Inventor's unit (cm), and the push reads its ECAD origin and its
    /// cutouts' depths in the scale it was built in.
    /// </summary>
    public class BoardSizeTests
    {
        /// <summary>
        /// A closed rectangular polyline from (x0, y0) to (x1, y1), with the fifth point repeating
        /// the first.
        /// </summary>
        internal static ComplexShape Rectangle(int x0, int y0, int x1, int y1) => new ComplexShape
        {
            Shapes = new GeometricShape[] { new PolylineShape { Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) } } }
        };

        // A 50.8 x 38.1 mm board, 1.6 mm thick, as 022's import gives it (board coordinates, 10000 a mil, whatever unit
        // the file names), with its ECAD origin 5.08 mm / 2.54 mm away, a through cutout and a cavity half as deep as
        // the board. Pulled, it is 5.08 x 3.81 x 0.16 cm; pushed back, its origin and both cutouts are read as pulled.
        [Fact]
        public void A_pulled_board_has_its_real_size_in_cm_and_its_origin_and_cutouts_are_read_back_in_that_scale()
        {
            var app = new Application();
            var units = AddInTests.Core<IMeasurementUnitsService>("Melnotro.Designer.Mechatronic.MeasurementUnitsService");
            var geometry = AddInTests.Core<IBoardGeometryService>("Melnotro.Designer.Mechatronic.Core.BoardGeometryService");
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
            // C1 spans 200 to 400 mil each way, inside the board.
            var cutout = new BoardCutout { Designator = "C1", Shape = Rectangle(2000000, 2000000, 4000000, 4000000) };
            // C2 spans 800 to 1000 mil in x. Its depth runs from 0 to 314960, half of the 629921
            // thickness rounded down, so it does not pass through the board.
            var cavity = new BoardCavity(Rectangle(8000000, 2000000, 10000000, 4000000), 0, 314960) { Designator = "C2" };
            var pulled = new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[] { cutout, cavity }, false)
            {
                // At 10000 a mil, 20000000 x 15000000 is 2000 x 1500 mil, 629921 is about 63 mil,
                // and the offset 2000000, 1000000 is 200 and 100 mil.
                Unit = BoardUnitType.AdCoord, BoardOutline = Rectangle(0, 0, 20000000, 15000000), BoardThickness = 629921,
                BoardOffsetMcadToEcadOrigin = new BoardPoint(2000000, 1000000, 0)
            };
            var assembly = AddInTests.NewAssembly(app);

            // Only the three listed changes are applied: the outline first, then the two cutouts,
            // each passed with the cutout it creates.
            new BoardConstructor(app, new TransformService(app, units), units, errors.Object, geometry, Mock.Of<IDesignShapeService>(), Mock.Of<ISketchSmartModificationService>())
                .ApplyBoardChanges(pulled, new[] { AddInTests.Change(DataChangeType.OutlineChanged, DataChangeObjectType.BoardOutline, null),
                    AddInTests.Change(DataChangeType.New, DataChangeObjectType.Cutout, cutout), AddInTests.Change(DataChangeType.New, DataChangeObjectType.Cutout, cavity) }, assembly, null);

            // The outline feature's range box is in centimetres: 2000 mil is 5.08, 1500 mil is
            // 3.81, and the 63 mil depth is 0.16, all to five places.
            var box = assembly.GetBoardOutlineFeature().RangeBox;
            Assert.Equal(5.08, box.MaxPoint.X - box.MinPoint.X, 5);
            Assert.Equal(3.81, box.MaxPoint.Y - box.MinPoint.Y, 5);
            Assert.Equal(0.16, box.MaxPoint.Z - box.MinPoint.Z, 5);
            // The thickness the assembly reports agrees with the depth of the body.
            Assert.Equal(0.16, assembly.GetBoardThickness(), 5);

            // The push, through the board design service as the add-in composes it.
            var container = new CompositionContainer(new TypeCatalog(typeof(StandardAddInServer).Assembly.GetType("Melnotro.Designer.Mcad.InventorAddIn.BoardDesignService"),
                typeof(StandardAddInServer).Assembly.GetType("Melnotro.Designer.Mcad.InventorAddIn.DocumentService"), typeof(HostingService)));
            // The mocked composition service answers only for the units service and the changes
            // policy; any other Resolve on it returns Moq's default.
            var composition = new Mock<IComponentCompositionService>();
            composition.Setup(c => c.Resolve<IMeasurementUnitsService>()).Returns(units);
            composition.Setup(c => c.Resolve<IDesignChangesPolicy>()).Returns(Mock.Of<IDesignChangesPolicy>());
            container.ComposeExportedValue(units);
            container.ComposeExportedValue(geometry);
            container.ComposeExportedValue(errors.Object);
            container.ComposeExportedValue(composition.Object);
            container.ComposeExportedValue(Mock.Of<IRepositoryService>());
            container.ComposeExportedValue(Mock.Of<IServerConnectionService>());
            container.ComposeExportedValue(Mock.Of<IDesignShapeService>());
            container.ComposeExportedValue(Mock.Of<ISettingsService>());
            container.ComposeExportedValue(Mock.Of<IDesignChangesPolicy>());
            container.ComposeExportedValue(Mock.Of<IAnalyticsService>());
            container.ComposeExportedValue(Mock.Of<ISketchSmartModificationService>());
            container.ComposeExportedValue(Mock.Of<IProjectService>());
            container.ComposeExportedValue(Mock.Of<IUiService>());
            // The hosting service is initialised on the Inventor application used above before the
            // board design service is asked for data.
            container.GetExportedValue<HostingService>().Initialize(app);
            var pushed = container.GetExportedValue<IBoardDesignService>().GetDesignData(new DesignDataConfiguration(), null);

            // The ECAD origin offset comes back exactly as pulled, 200 and 100 mil, after going
            // into the assembly in centimetres.
            Assert.Equal(new BoardPoint(2000000, 1000000, 0), pushed.BoardOffsetMcadToEcadOrigin);
            // The thickness returns as 629921, so converting from centimetres back to coordinates
            // lands on the same integer.
            Assert.Equal(629921, pushed.BoardThickness);
            var through = Assert.Single(pushed.Cutouts, c => c.Designator == "C1");
            // C1 is read back as a plain through cutout, not as a cavity.
            Assert.IsNotType<BoardCavity>(through);
            var pushedCavity = Assert.IsType<BoardCavity>(Assert.Single(pushed.Cutouts, c => c.Designator == "C2"));
            // C2 keeps its depths in board coordinates, bottom 0 and top 314960, read in the scale
            // the board was built in.
            Assert.Equal((0, 314960), (pushedCavity.Bottom, pushedCavity.Top));
        }
    }
}
