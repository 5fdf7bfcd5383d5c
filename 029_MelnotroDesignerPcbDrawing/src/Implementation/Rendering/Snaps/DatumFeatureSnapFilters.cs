/*
 * Snap filter for datum features. Point index 1 limits providers to grid ones, while any other
 * index, null included, accepts every provider. Only line or arc primitives whose designation is
 * enabled in the candidate item's document options pass.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class DatumFeatureSnapFilters : DefaultSnapFilters
    {
        private readonly int? pointIndex;

        public DatumFeatureSnapFilters(DrawingItemEditingData editingData, int? pointIndex) : base(editingData)
        {
            this.pointIndex = pointIndex;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return pointIndex != 1 || provider.IsGridProviderFilter();
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                   (snapPrimitive.SnapType == DrawingSnapType.Line || snapPrimitive.SnapType == DrawingSnapType.Arc);
        }
    }
}
