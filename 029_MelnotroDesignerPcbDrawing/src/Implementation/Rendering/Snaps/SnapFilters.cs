using System;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    /// <summary>
    /// Three filters applied when snapping, from provider to item to single primitive. They are
    /// stored as given, so a null filter is stored as null.
    /// </summary>
    public class SnapFilters
    {
        public SnapFilters(Func<ISnapProvider, bool> providerFilter, Func<ISnapProvider, DrawingDocumentItem, bool> itemFilter, Func<ISnapProvider, DrawingDocumentItem, DrawingSnapPrimitive, bool> snapPrimitiveFilter)
        {
            ProviderFilter      = providerFilter;
            ItemFilter          = itemFilter;
            SnapPrimitiveFilter = snapPrimitiveFilter;
        }

        /// <summary>
        /// Snap provider filter: should return true for providers to take into account when snapping
        /// </summary>
        public Func<ISnapProvider, bool> ProviderFilter { get; private set; }

        /// <summary>
        /// Item filter: should return true for items to take into account when snapping
        /// </summary>
        public Func<ISnapProvider, DrawingDocumentItem, bool> ItemFilter { get; private set; }

        /// <summary>
        /// Snap filter: should return true for snap primitives to take into account when snapping
        /// </summary>
        public Func<ISnapProvider, DrawingDocumentItem, DrawingSnapPrimitive, bool> SnapPrimitiveFilter { get; private set; }
    }
}
