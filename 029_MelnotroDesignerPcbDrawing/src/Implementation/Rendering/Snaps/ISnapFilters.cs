/*
 * Filter set passed to both ISnapManager and ISnapProvider. The three filters take progressively
 * more context: the provider, then an item under that provider, then a single snap primitive of
 * that item. A priority value ranks snap primitives.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Model;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Decorators;
using Melnotro.Designer.PcbDrawing.Interfaces;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps
{
    public interface ISnapFilters
    {
        bool ProviderFilter(ISnapProvider provider);

        bool ItemFilter(ISnapProvider provider, DrawingDocumentItem item);

        /// <summary>
        /// Finest of the three filters; it receives the same provider and item as ItemFilter plus
        /// the candidate primitive.
        /// </summary>
        bool SnapPrimitiveFilter(ISnapProvider provider, DrawingDocumentItem item, DrawingSnapPrimitive snapPrimitive);

        /// <summary>
        /// Returns an int rank for one primitive, so candidates can be compared by number.
        /// </summary>
        int SnapPriority(DrawingSnapPrimitive snapPrimitive);

        /// <summary>
        /// Kept separate from SnapPriority, so a caller can check whether ranking applies before
        /// reading per-primitive values.
        /// </summary>
        bool HasSnapPriority();
    }
}
