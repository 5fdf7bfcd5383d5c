/*
 * Snaps the hit point to nearby primitive boundaries on the hit page, using the alignment service
 * and the document's snapping options.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;

public class BoundariesSnapProvider : ISnapProvider
{
    public BoundariesSnapProvider(DrawingDocumentOptions options,
        IPrimitiveAlignmentService primitiveAlignmentService)
    {
        Options = options;
        PrimitiveAlignmentService = primitiveAlignmentService;
    }

    public DrawingDocumentOptions Options { get; }
    public IPrimitiveAlignmentService PrimitiveAlignmentService { get; }

    public ISnapProviderResult GetSnapPosition(DrawingHitTestResult hitTestResult, ISnapFilters filters)
    {
        // If no page was hit, or snapping or boundary snapping is switched off, the provider gives
        // no snap.
        if (hitTestResult.Page == null)
        {
            return null;
        }

        if (!Options.SnapEnabled || !Options.SnapToPrimitiveBoundaries)
        {
            return null;
        }

        // Only items that pass the filters' ItemFilter are considered; with DefaultSnapFilters
        // this excludes the edited item. The snap is PointOnPage minus the offset the service
        // reports. Example: point (10, 5) with offset (0.5, -0.2) snaps to (9.5, 5.2).
        if (PrimitiveAlignmentService.IsPointInSnappingZone(hitTestResult.PointOnPage,
                Options.GetSnappingDistance,
                hitTestResult.Page, item => filters == null || filters.ItemFilter(this, item),
                out var snapVector))
        {
            return new SnapProviderResult(hitTestResult.PointOnPage.ToVector() - snapVector);
        }

        return null;
    }
}
