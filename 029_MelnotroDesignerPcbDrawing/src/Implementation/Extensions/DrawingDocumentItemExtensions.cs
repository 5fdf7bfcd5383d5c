/*
 * Decides whether a drawing document item may be bookmarked, from its Selectable flag and its item
 * type. It returns true only for items that are selectable and whose type is in the listed set of
 * views, tables, lists, legends and notes; every other item gets false.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions   
{
    internal static class DrawingDocumentItemExtensions
    {
        public static bool CanBookmark(this DrawingDocumentItem drawingItem)
        {
            // Selectability is checked first, so a non-selectable item is never bookmarkable,
            // whatever its type.
            if (drawingItem.Selectable == false)
            {
                return false;
            }

            // Each listed type falls through to the shared return true. Any item type that is not
            // listed here reaches default and cannot be bookmarked, so making a new type
            // bookmarkable requires adding its case to this list.
            switch (drawingItem.ItemType)
            {
                case DrawingDocumentItemType.BoardSectionView:
                case DrawingDocumentItemType.BoardDetailView:
                case DrawingDocumentItemType.ComponentView:
                case DrawingDocumentItemType.BoardAssemblyView:
                case DrawingDocumentItemType.BoardProjectionView:
                case DrawingDocumentItemType.BoardFabricationView:
                case DrawingDocumentItemType.DrillTable:
                case DrawingDocumentItemType.BoardDrillView:
                case DrawingDocumentItemType.LayerStackLegend:
                case DrawingDocumentItemType.BillOfMaterials:
                case DrawingDocumentItemType.Note:
                case DrawingDocumentItemType.Table:
                case DrawingDocumentItemType.BoardRegionView:
                case DrawingDocumentItemType.BoardRealisticView:
                case DrawingDocumentItemType.TransmissionLineTable:
                case DrawingDocumentItemType.WiringDiagramView:
                case DrawingDocumentItemType.LayoutDrawingView:
                case DrawingDocumentItemType.WiringList:
                case DrawingDocumentItemType.ConnectionTable:
                case DrawingDocumentItemType.HarnessComponentView:
                case DrawingDocumentItemType.MbaView:
                case DrawingDocumentItemType.MbaSectionView:
                    return true;
                default:
                    return false;
            }
        }
    }
}
