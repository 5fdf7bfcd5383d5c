/*
 * Builds the standard snap manager with its five providers, and adds helpers that read snap
 * results. The helpers look up providers by their registration keys, check whether a target page
 * suits an item, and turn an item-renderer snap into dimension anchors. The lookups use the same
 * key strings that CreateDefaultSnapManager registers, so renaming one means renaming the other.
 * SafeGetDimensionAnchors falls back to a plain page point when there is no item-renderer snap.
 */
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public static class SnapManagerExtension
{
    public static ISnapManager CreateDefaultSnapManager(IDrawingDocumentUI ui, IGridSnappingSevice gridSnapping,
        IPrimitiveAlignmentService primitiveAlignmentService)
    {
        var options = ui.Document.DocumentOptions;
        var snapManager = new SnapManager(ui);

        // Only ItemSnapProvider is registered as dominant. Every key must be unique or
        // AddSnapProvider throws.
        snapManager.AddSnapProvider("ControlPointsSnapProvider", new ControlPointsSnapProvider(options, ui),
            new SnapProviderMetadata(isDominant: false));
        snapManager.AddSnapProvider("ItemSnapProvider", new ItemSnapProvider(options),
            new SnapProviderMetadata(isDominant: true));
        snapManager.AddSnapProvider("BoundariesSnapProvider",
            new BoundariesSnapProvider(options, primitiveAlignmentService),
            new SnapProviderMetadata(isDominant: false));
        snapManager.AddSnapProvider("DragItemsBoudariesSnapProvider",
            new DragItemsBoudariesSnapProvider(options, primitiveAlignmentService),
            new SnapProviderMetadata(isDominant: false));
        snapManager.AddSnapProvider("GridSnapProvider", new GridSnapProvider(options, gridSnapping),
            new SnapProviderMetadata(isDominant: false));
        return snapManager;
    }

    /// <summary>
    /// Returns null when the tag is something other than a SnapManagerPositionResult, including
    /// when no position has been set yet.
    /// </summary>
    public static SnapManagerPositionResult GetTagAsSnapManagerPositionResult(this IPositionNotificator positionNotificator)
    {
        return positionNotificator.Tag as SnapManagerPositionResult;
    }

    public static bool HasSnapPointAround(this ISnapProviderContainer container, DrawingHitTestResult hitTestResult, ISnapFilters filters)
    {
        // Requires an ItemSnapProvider under this key; a provider of another type there makes the
        // cast throw. Any non-null snap from it counts as a snap point around the hit.
        return ((ItemSnapProvider)container.GetSnapProvider("ItemSnapProvider")).GetSnapPosition(hitTestResult, filters) != null;
    }

    public static ControlPointsSnapProvider.ControlPointsSnapProviderEnableController GetControlPointsEnableController(this ISnapProviderContainer container)
    {
        // The controller wraps whatever the lookup returns, including null when the container has
        // no control points provider.
        return new ControlPointsSnapProvider.ControlPointsSnapProviderEnableController(container.GetControlPointsSnapProvider());
    }

    public static DragItemsBoudariesSnapProvider.DragItemsEnableController GetDragItemsEnableController(this ISnapProviderContainer container)
    {
        return new DragItemsBoudariesSnapProvider.DragItemsEnableController(container.GetDragItemsSnapProvider());
    }

    /// <summary>
    /// The provider CreateDefaultSnapManager registers for dragged items' boundaries; null when missing.
    /// </summary>
    public static DragItemsBoudariesSnapProvider GetDragItemsSnapProvider(this ISnapProviderContainer container)
    {
        string key = "DragItemsBoudariesSnapProvider";
        // Also yields null when the key holds a provider of another type, because of the as cast;
        // the control points lookup below behaves the same way.
        return container.ContainsSnapProvider(key) ? container.GetSnapProvider(key) as DragItemsBoudariesSnapProvider : null;
    }

    public static ControlPointsSnapProvider GetControlPointsSnapProvider(this ISnapProviderContainer container)
    {
        string key = "ControlPointsSnapProvider";
        if (!container.ContainsSnapProvider(key))
        {
            return null;
        }

        return container.GetSnapProvider(key) as ControlPointsSnapProvider;
    }

    /// <summary>
    /// Valid only when a page was hit and the item is either on no page yet or already on this one.
    /// Example: an item on page A with a hit on page B gives false, while an item with no page
    /// gives true for any hit page.
    /// </summary>
    public static bool IsTargetPageValidForItem(this DrawingDocumentPage page, DrawingDocumentItem item)
    {
        return page != null && (item.Page == null || item.Page == page);
    }

    public static bool IsTargetPageValidForItem(this DrawingHitTestResult hitTestResult, DrawingDocumentItem item)
    {
        // A null hit test result gives a null page and therefore false.
        return IsTargetPageValidForItem(hitTestResult?.Page, item);
    }

    public static bool IsTargetPageValidForItem(this ISnapManagerPositionResult snapManagerResult, DrawingDocumentItem item)
    {
        return IsTargetPageValidForItem(snapManagerResult.HitTestResult, item);
    }

    /// <summary>
    /// While the mouse moves an item it may follow the mouse onto any page that is hit (the note
    /// creator moves its note to the hovered page); only a miss of every page stops the move.
    /// </summary>
    public static bool IsTargetPageValidForMouseMoving(this DrawingHitTestResult hitTestResult, DrawingDocumentItem item)
    {
        // The item argument is not consulted; only whether some page was hit matters.
        return hitTestResult?.Page != null;
    }

    public static bool IsTargetPageValidForMouseMoving(this ISnapManagerPositionResult snapManagerResult, DrawingDocumentItem item)
    {
        return IsTargetPageValidForMouseMoving(snapManagerResult.HitTestResult, item);
    }

    public static ItemRendererSnapProviderResult GetAsItemRendererSnapProviderResult(this ISnapManagerPositionResult snapManagerResult)
    {
        // Null when no snap was found or when it came from a provider other than an item renderer.
        return snapManagerResult.SnapProviderResult as ItemRendererSnapProviderResult;
    }

    public static SnapAnchor GetAsDimensionAnchor(this ItemRendererSnapProviderResult snapResult)
    {
        // The renderer transforms the primitive into item-content terms, and the stored snap id
        // comes from that transformed snap. The anchor point is the snap position itself.
        var transformed = snapResult.Renderer.GetTransformedSnapToItemContent(snapResult.ExtendedResult);
        var anchor = new SnapAnchor
        {
            AnchorType = SnapAnchorType.Snap,
            UnparsedSnapId = snapResult.Renderer.GetOldSnapId(transformed),
            Snap = snapResult.Renderer.GetTransformedSnapToItemContent(snapResult.ExtendedResult),
            SnapTargetItemId = snapResult.Renderer.DrawingItem.Id,
            AnchorPoint = snapResult.SnapPosition.ToWindowsPoint()
        };
        return anchor;
    }

    public static SnapAnchor[] GetAsDimensionAnchors(this ItemRendererSnapProviderResult snapResult)
    {
        SnapAnchor[] anchors = null;

        var transformed = snapResult.Renderer.GetTransformedSnapToItemContent(snapResult.ExtendedResult);

        // Point and line snaps give one anchor per primitive point, pairing Points[i] with
        // PointsZ[i], so PointsZ must be at least as long as Points. An arc gives one anchor at
        // the snap position. Any other snap type, or a missing arc, returns null.
        switch (snapResult.ExtendedResult.SnapType)
        {
            case DrawingSnapType.Point:
            case DrawingSnapType.Line:
                anchors = snapResult.ExtendedResult.Points.Select((point, i) =>
                {
                    SnapAnchor anchor = new SnapAnchor
                    {
                        AnchorType = SnapAnchorType.Snap,
                        SnapTargetItemId = snapResult.Renderer.DrawingItem.Id,
                        UnparsedSnapId = snapResult.Renderer.GetOldSnapId(transformed),
                        Snap = transformed,
                        AnchorPoint = snapResult.ExtendedResult.Points[i],
                        AnchorPointZ = snapResult.ExtendedResult.PointsZ[i]
                    };
                    return anchor;
                }).ToArray();
                break;
            case DrawingSnapType.Arc:
                var arc = snapResult.ExtendedResult.Arc;
                if (arc != null)
                {
                    anchors = new[]
                    {
                        new SnapAnchor
                        {
                            AnchorType = SnapAnchorType.Snap,
                            SnapTargetItemId = snapResult.Renderer.DrawingItem.Id,
                            UnparsedSnapId = snapResult.Renderer.GetOldSnapId(transformed),
                            Snap = transformed,
                            AnchorPoint = snapResult.SnapPosition.ToWindowsPoint()
                        }
                    };
                }

                break;
        }

        return anchors;
    }

    public static SnapAnchor[] SafeGetDimensionAnchors(this ISnapManagerPositionResult positionResult)
    {
        var itemRendererSnapProviderResult = positionResult.GetAsItemRendererSnapProviderResult()?.GetAsDimensionAnchors();

        // When the snap is not from an item renderer, or its anchors came back null, a single
        // PointOnPage anchor at SnapPosition is used instead. An empty array is passed through
        // unchanged.
        var anchors = itemRendererSnapProviderResult ?? new[]
        {
            new SnapAnchor
            {
                AnchorType = SnapAnchorType.PointOnPage,
                AnchorPoint = positionResult.SnapPosition.ToWindowsPoint()
            }
        };
        return anchors;
    }

    public static DrawingDocumentPage GetPage(this ISnapManagerPositionResult snapManagerResult)
    {
        // Both page helpers accept a null result or a null hit test and return null.
        if (snapManagerResult == null)
        {
            return null;
        }

        return snapManagerResult.HitTestResult?.Page;
    }

    public static IDrawingPageRenderer GetPageRenderer(this ISnapManagerPositionResult snapManagerResult)
    {
        if (snapManagerResult == null)
        {
            return null;
        }

        return snapManagerResult.HitTestResult?.PageRenderer;
    }
}
