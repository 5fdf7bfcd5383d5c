/*
 * Snap filter for callout editing. While point index 1 is edited, only grid providers are
 * consulted; any other index, null included, uses the base provider filter. Only point primitives
 * whose designation is enabled in the candidate item's document options pass.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class CalloutSnapFilters : DefaultSnapFilters
    {
        private readonly int? pointIndex;

        public CalloutSnapFilters(DrawingItemEditingData editingData, int? pointIndex) : base(editingData)
        {
            this.pointIndex = pointIndex;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            if (pointIndex == 1/*second point editing callout*/)
                return provider.IsGridProviderFilter();
            return base.ProviderFilter(provider);
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                snapPrimitive.SnapType == DrawingSnapType.Point;
        }
    }
}
