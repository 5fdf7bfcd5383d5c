/*
 * Snap filter for center marks. It accepts every provider, and passes arc or point primitives
 * whose designation is enabled in the options of the edited item's own document, not the candidate
 * item's.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class CenterMarkSnapFilters : DefaultSnapFilters
    {
        public CenterMarkSnapFilters(DrawingItemEditingData editingData) : base(editingData)
        {
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return true;
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return IsSnapDesignationEnabled(OwnItem.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                  (snapPrimitive.SnapType == DrawingSnapType.Arc || snapPrimitive.SnapType == DrawingSnapType.Point);
        }
    }
}
