/*
 * Snap filter for linear dimensions: anchor search mode consults only item snap providers, and any
 * other mode only grid ones. Point or line primitives pass when their designation is enabled in
 * the candidate item's document options. Snap priority is switched on for anchor search in harness
 * documents and otherwise left to the base class.
 */
using EDP;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    class LinearDimensionSnapFilters : DefaultSnapFilters
    {
        private readonly bool isAnchorSearchMode;

        public LinearDimensionSnapFilters(DrawingItemEditingData editingData, bool isAnchorSearchMode) : base(editingData)
        {
            this.isAnchorSearchMode = isAnchorSearchMode;
        }

        public override bool ProviderFilter(ISnapProvider provider)
        {
            return isAnchorSearchMode ? provider.IsItemSnapProvider() : provider.IsGridProviderFilter();
        }

        public override bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive)
        {
            return IsSnapDesignationEnabled(item.Document.DocumentOptions, snapPrimitive.SnapDesignation) &&
                   (snapPrimitive.SnapType == DrawingSnapType.Point || snapPrimitive.SnapType == DrawingSnapType.Line);
        }

        /// <summary>
        /// While priority applies, component reference primitives get 1 and all others 0; otherwise
        /// the base class decides.
        /// </summary>
        public override int SnapPriority(DrawingSnapPrimitive snapPrimitive)
        {
            if (HasSnapPriority())
            {
                return snapPrimitive.SnapDesignation == DrawingSnapDesignation.ComponentReference ? 1 : 0;
            }

            return base.SnapPriority(snapPrimitive);
        }

        /// <summary>
        /// The null-conditional chain yields false when editing data, item or document is missing,
        /// so the base decision is used then.
        /// </summary>
        public override bool HasSnapPriority()
        {
            if (isAnchorSearchMode && EditingData?.Item?.Document?.DocumentKind.IsHarnessDocument() == true)
                return true;
            return base.HasSnapPriority();
        }
    }
}
