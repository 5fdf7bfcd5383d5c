/*
 * Registers the editor that creates harness component views, starting each new view on the first
 * component of the board's bill of materials.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Managers.Snapping;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class HarnessComponentViewCreator : DrawingItemEditorBase
    {
        private HarnessComponentView View
        {
            get
            {
                return (HarnessComponentView)Item;
            }
        }

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.HarnessComponentView;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new HarnessComponentView(EditingData.UI.Document, null, null);
        }

        public override void InitializeNewItem()
        {
            // The designator comes from the first component returned with
            // HarnessGlobals.BomOptions. With no board data, no bill of materials or no
            // components, the null-conditional chain leaves Designator null.
            View.Designator = View.BoardData?.BillOfMaterials?.GetComponents(HarnessGlobals.BomOptions).FirstOrDefault()
                                    ?.Designator;
        }

    }
}
