/*
 * Snap filter for radial dimensions: anchor search mode consults only item snap providers, and any
 * other mode only grid ones. Arc primitives pass regardless of designation settings.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class RadialDimensionSnapFilters : DefaultSnapFilters
    {
        private readonly bool isAnchorSearchMode;

        public RadialDimensionSnapFilters(DrawingItemEditingData editingData, bool isAnchorSearchMode) : base(editingData)
        {
            this.isAnchorSearchMode = isAnchorSearchMode;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return isAnchorSearchMode ? provider.IsItemSnapProvider() : provider.IsGridProviderFilter();
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return snapPrimitive.SnapType == DrawingSnapType.Arc;
        }
    }
}
