/*
 * Asks the hovered page's renderer for the closest snap primitive within the document's snapping
 * distance, passing item and primitive filters and an optional priority, and returns its
 * item-renderer result.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders
{
    /// <summary>
    /// This provider tries to snap at snapping primitives of page items (such snap information is usually
    /// saved in board item renderers)
    /// </summary>
    public class ItemSnapProvider : ISnapProvider
    {
        public ItemSnapProvider(DrawingDocumentOptions options)
        {
            Options = options;
        }

        public DrawingDocumentOptions Options { get; }

        public ISnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
        {
            // Requires a page and snapping enabled; otherwise null.
            if (hitTestResult.Page == null)
            {
                return null;
            }

            if (!Options.SnapEnabled)
            {
                return null;
            }

            ItemRendererSnapProviderResult result = null;

            // A null priority is passed when the filters define none; the lambdas accept
            // everything when filters is null, and the first out value is discarded.
            System.Func<DrawingSnapPrimitive, int> snappingPriority = null;
            if (filters.HasSnapPriority())
            {
                snappingPriority = filters.SnapPriority;
            }

            hitTestResult.PageRenderer.GetClosestSnap(
                hitTestResult.PointOnPage,
                Options.GetSnappingDistance,
                i => filters == null || filters.ItemFilter(this, i),
                (i, p) => filters == null || filters.SnapPrimitiveFilter(this, i, p),
                snappingPriority,
                out _,
                out result);
            
            return result;
        }
    }
}
