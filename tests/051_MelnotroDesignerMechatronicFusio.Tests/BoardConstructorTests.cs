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
        private static IDesignData Design(int right) => new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false)
        {
            BoardThickness = 16000,
            CopperLayers = new List<BoardCopperLayer>(),
            BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = new[] {
                new BoardPoint(0, 0), new BoardPoint(right, 0), new BoardPoint(right, 80000), new BoardPoint(0, 80000), new BoardPoint(0, 0) } } } },
        };

        [Fact]
        public void A_moved_outline_edge_edits_the_board_sketch_in_place_and_keeps_the_board()
        {
            var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock }.Object;
            var container = new CompositionContainer(new TypeCatalog(typeof(SketchSmartModificationService)));
            container.ComposeExportedValue(errors);
            container.ComposeExportedValue(Mock.Of<IUiService>());
            container.ComposeExportedValue(Mock.Of<ILocalSettings>(s => s.SmartSketchUpdate));
            var constructor = new BoardConstructor(errors, new BoardGeometryService(), null, null, container.GetExportedValue<ISketchSmartModificationService>());
            var changes = new List<DesignChangeItemsViewModel> { new DesignChangeItemsViewModel { Changes = {
                new DesignChangeItem { ChangeType = DataChangeType.Modified, ObjectType = DataChangeObjectType.BoardOutline, BoardOutlineChangeDetails = "Shape" } } } };

            FusionDesignDocument document = FusionApplication.Get().CreateNewDesignDocument("Board update", true);
            constructor.ApplyBoardChanges(Design(100000), changes, document, null);
            // 051 tags the board it built in its attributes' JSON; DocumentService.FindBoardComponent reads the host attribute.
            var component = (FusionComponent)AttributesHelper.FindObjectsByAttribute(document, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board").Single();
            component.SetAttribute(AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, "Board");
            var owner = global::Fusion.StandIn.Application.Instance.ActiveDocument.AllOccurrences().Single(o => o.Name == "Board");
            ExtrudeFeatureObject board = FusionApplication.GetBoardExtrude(document);

            // The right edge moves out by 20000.
            constructor.ApplyBoardChanges(Design(120000), changes, document, null);

            Assert.False(owner.IsDeleted);
            IList<GeometricShape> profile = null;
            string error = null;
            Assert.True(board.GetProfile(ref profile, ref error, false, false));
            Assert.Contains(new[] { new BoardPoint(120000, 0), new BoardPoint(120000, 80000) }, profile.Cast<PolylineShape>().Select(l => l.Points));
        }
    }
}
