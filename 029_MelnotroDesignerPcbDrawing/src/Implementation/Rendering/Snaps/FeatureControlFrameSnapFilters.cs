/*
 * Snap filter for feature control frames. While the frame itself is being placed, only grid
 * providers are consulted; every other placing mode accepts all providers. Only line or arc
 * primitives whose designation is enabled in the candidate item's document options pass.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class FeatureControlFrameSnapFilters : DefaultSnapFilters
    {
        private readonly ControlPointPlacingMode placingMode;

        public FeatureControlFrameSnapFilters(DrawingItemEditingData editingData, ControlPointPlacingMode placingMode) : base(editingData)
        {
            this.placingMode = placingMode;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return placingMode != ControlPointPlacingMode.PlaceFrame || provider.IsGridProviderFilter();
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                  (snapPrimitive.SnapType == DrawingSnapType.Line || snapPrimitive.SnapType == DrawingSnapType.Arc);
        }
    }
}
