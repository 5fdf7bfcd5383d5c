/*
 * Checks that a second pull on a board already built in the Fusion host edits that same board
 * rather than rebuilding it. Each pull first finds its changes with the change detection that
 * Detection composes, comparing the incoming design with the previous one, or with Empty for the
 * first pull. It then hands those changes to BoardConstructor.ApplyBoardChanges on the same
 * document. Design builds a rectangle of a chosen width, so the right edge is the only thing that
 * differs between the two pulls. The other Fusion board tests also use Detection and Empty.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Design.Sketches;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Interfaces;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Tests
{
    public class BoardConstructorTests
    {
        /// <summary>
        /// Builds a board 16000 thick whose outline is one closed polyline, the rectangle from (0,
        /// 0) to (right, 80000), with the fifth point repeating the first. It has no component
        /// types, holes or cutouts, so only the outline can differ between two designs of different
        /// widths.
        /// </summary>
        private static IDesignData Design(int right) => new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardThickness = 16000,
            CopperLayers = new List<BoardCopperLayer>(),
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] {
                new BoardPoint(0, 0), new BoardPoint(right, 0), new BoardPoint(right, 80000), new BoardPoint(0, 80000), new BoardPoint(0, 0) } } } },
        };

        /// <summary>022's change detection, composed from its assembly as the add-ins load it.</summary>
        internal static IDesignChangeDetectionService Detection()
        {
            // The catalog is the whole assembly holding DesignChangesPolicy, so all of its
            // exported parts are composed. Any import those parts need that the assembly does not
            // export must be supplied below, or GetExportedValue fails.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(DesignChangesPolicy).Assembly));
            var shapes = new Mock<IDesignShapeService>();
            // The shape service hands each shape back unchanged, so the detection compares the
            // outlines exactly as Design built them.
            shapes.Setup(s => s.PreprocessShape(It.IsAny<GeometricShape>())).Returns((GeometricShape s) => s);
            // The container exports itself, for any composed part that imports the container.
            container.ComposeExportedValue(container);
            container.ComposeExportedValue(new Mock<IBoardGeometryService>().Object);
            container.ComposeExportedValue(shapes.Object);
            container.ComposeExportedValue(new Mock<IUiService>().Object);
            // Only HostApp is set up, so the hosting service reports Fusion as the host
            // application.
            container.ComposeExportedValue(Mock.Of<IHostingEnvironmentService>(h => h.HostApp == HostingApplicationType.Fusion));
            container.ComposeExportedValue(new Mock<IBoardDesignService>().Object);
            container.ComposeExportedValue(new Mock<IServerSettingsService>().Object);
            container.ComposeExportedValue(new Mock<IProductSpecificFlags>().Object);
            return container.GetExportedValue<IDesignChangeDetectionService>();
        }

        /// <summary>A design with no board: what a first pull's changes are found against.</summary>
        internal static IDesignData Empty => new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false);

        [Fact]
        public void The_next_pull_finds_the_pulled_board_and_edits_its_outline_sketch_in_place()
        {
            // With DefaultValue.Mock, any member of the error service that returns a mockable type
            // gives a mock rather than null.
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object;
            // SketchSmartModificationService is the only part in this catalog; the three values
            // exported below are what it can import.
            var container = new CompositionContainer(new TypeCatalog(typeof(SketchSmartModificationService)));
            container.ComposeExportedValue(errors);
            container.ComposeExportedValue(Mock.Of<IUiService>());
            // SmartSketchUpdate reads true, so smart sketch modification is switched on for this
            // test.
            container.ComposeExportedValue(Mock.Of<ILocalSettings>(s => s.SmartSketchUpdate));
            // The same constructor runs both pulls, so the second pull works on whatever the first
            // one left in the document.
            var constructor = new BoardConstructor(errors, new BoardGeometryService(), null, null, container.GetExportedValue<ISketchSmartModificationService>());

            // First pull: the board is built.
            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Board update", true);
            // Against Empty, everything in Design(100000) is a change, so the board is created.
            constructor.ApplyBoardChanges(Design(100000), Detection().DetectDesignChanges(Design(100000), Empty), document, null);
            FusionComponent board = FusionApplication.GetBoardComponent(document);
            Assert.NotNull(board);
            // The Board occurrence and the extrude are captured before the second pull, so the
            // asserts below can tell whether that pull kept them or replaced them.
            var owner = global::Fusion.StandIn.Application.Instance.ActiveDocument.AllOccurrences().Single(o => o.Name == "Board");
            ExtrudeFeatureObject extrude = FusionApplication.GetBoardExtrude(document);

            // Second pull: the right edge moves out by 20000.
            constructor.ApplyBoardChanges(Design(120000), Detection().DetectDesignChanges(Design(120000), Design(100000)), document, null);

            // Not deleted, and still the only occurrence named Board: the second pull reused the
            // occurrence instead of deleting it and adding a new one.
            Assert.False(owner.IsDeleted);
            Assert.Single(global::Fusion.StandIn.Application.Instance.ActiveDocument.AllOccurrences(), o => o.Name == "Board");
            IList<GeometricShape> profile = null;
            string error = null;
            // The profile is read from the extrude captured after the first pull. A true result
            // that contains the moved edge shows the second pull changed that same feature's
            // sketch.
            Assert.True(extrude.GetProfile(ref profile, ref error, false, false));
            // Every profile shape is cast to a polyline, and one of them must hold exactly the new
            // right edge, x = 120000 from y 0 to y 80000.
            Assert.Contains(new[] { new BoardPoint(120000, 0), new BoardPoint(120000, 80000) }, profile.Cast<PolylineShape>().Select(l => l.Points));
        }
    }
}
