/*
 * Snap filter for axis scale editing: anchor search mode consults only item snap providers, and
 * any other mode consults only grid providers. Only point primitives pass, with no check of the
 * document's snap designation settings.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class AxisScaleSnapFilters : DefaultSnapFilters
    {
        /// <summary>
        /// Fixed at construction, so one filter instance serves one mode.
        /// </summary>
        private readonly bool isAnchorSearchMode;

        public AxisScaleSnapFilters(DrawingItemEditingData editingData, bool isAnchorSearchMode) : base(editingData)
        {
            this.isAnchorSearchMode = isAnchorSearchMode;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return isAnchorSearchMode ? provider.IsItemSnapProvider() : provider.IsGridProviderFilter();
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return snapPrimitive.SnapType == DrawingSnapType.Point;
        }
    }
}
