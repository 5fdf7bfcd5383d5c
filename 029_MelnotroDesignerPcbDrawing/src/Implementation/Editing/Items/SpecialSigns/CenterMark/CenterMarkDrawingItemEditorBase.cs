using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Regions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using PcbImports = Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.SpecialSigns.CenterMark;

/// <summary>
/// Editor for the center mark item. This handles moving the center mark around and snapping it to features on the board (such as holes, board outline arcs, etc.).
/// </summary>
internal abstract class CenterMarkDrawingItemEditorBase : CustomEditingModeHandler
{
    #region Fields

    /// <summary>
    /// Point snaps accepted as centre mark anchors; any other point designation falls back to free
    /// placement.
    /// </summary>
    private static readonly HashSet<DrawingSnapDesignation> AllowedPointDesignations =
        new()
        {
            PcbImports.DrawingSnapDesignation.Hole,
            PcbImports.DrawingSnapDesignation.CutoutArcCenter,
            PcbImports.DrawingSnapDesignation.OutlineArcCenter,
            PcbImports.DrawingSnapDesignation.CircleCenter
        };

    /// <summary>
    /// Arc snaps accepted as anchors; None is allowed here, so undesignated arcs can still anchor
    /// the mark.
    /// </summary>
    private static readonly HashSet<DrawingSnapDesignation> AllowedArcDesignations =
        new()
        {
            PcbImports.DrawingSnapDesignation.None,
            PcbImports.DrawingSnapDesignation.Hole,
            PcbImports.DrawingSnapDesignation.Cutout,
            PcbImports.DrawingSnapDesignation.Outline
        };

    /// <summary>
    /// When is adjust rotation mode is enabled, mouse moves will adjust the rotation of the arc based on the vector between the center of the arc and the center of the mark.
    /// </summary>
    private bool adjustRotationMode = false;
    /// <summary>
    /// Shared coordinate tolerance for matching arc segment centres to the anchor centre, in item
    /// content units.
    /// </summary>
    protected const double Tolerance = 0.001;

    [Import] private ISnapAnchorService              snappingService;
    [Import] private ISnapHighlightingService snapHighlightingService;

    #endregion

    /// <summary>
    /// Null when the edited item is not a CenterMarkDocumentItem.
    /// </summary>
    protected CenterMarkDocumentItem CenterMark => Item as CenterMarkDocumentItem;

    #region ISnapProvider

    protected override ISnapFilters GetMovingSnapFilters(object? parameters = null) => new CenterMarkSnapFilters(EditingData);

    #endregion

    #region Mouse / keyboard events

    /// <summary>
    /// Returns false on every key, including SHIFT, so the key is never reported as handled.
    /// </summary>
    public override bool OnKeyDown(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
    {
        // On SHIFT down, toggle the rotation adjustment mode.
        // The snap results check needs to be performed as the SHIFT-key isn't considered in GetSnapResults.
        // Calling UpdateRotation manually ensures that the rotation is adjusted correctly.
        if (key == Key.LeftShift || key == Key.RightShift)
        {
            // Each SHIFT press flips the mode, so pressing twice restores the original rotation
            // behaviour.
            adjustRotationMode = !adjustRotationMode;
            UpdateRotation(GetSnapResults(cursorLocationInWindow));
        }

        return false;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        // Snap results are computed before the hit test and page move, so they reflect the cursor
        // position independent of the item's current page.
        var snapResult = GetSnapResults(cursorLocationInWindow);
        var hitTestResult = EditingData.UI.HitTest(cursorLocationInWindow);

        // Before any further check, we need to make sure that the item is on the correct page.
        if (hitTestResult.Page != CenterMark.Page)
        {
            // Removing before adding keeps the item on exactly one page; either side may be null
            // when the cursor is off a page.
            CenterMark.Page?.Items.Remove(CenterMark);
            hitTestResult.Page?.Items.Add(CenterMark);
        }

        // Attempt an anchored item edit. If that fails, fall back to the free point editing.
        if (!TryEditAsAnchoredItem(hitTestResult.PointOnPage, snapResult))
        {
            // The snapped position is used rather than the raw page point, so free placement still
            // follows grid or other snaps.
            EditAsFreePoint(snapResult.SnapPosition.ToWindowsPoint(), hitTestResult.Page);
        }

        // Mouse moves are always reported as handled while this mode is active.
        return true;
    }

    /// <summary>
    /// Attempts to edit the item as an anchored item, snapping it to the target arc's center for certain relevant items.
    /// </summary>
    /// <param name="pointOnPage">Point on the page where the mouse moved to.</param>
    /// <param name="snapResult">Snap result received.</param>
    /// <returns>TRUE when the item should be treted as an anchored item and it has been moved (successfully or not);
    /// FALSE when the item needs to treted as a free point on the page.</returns>
    private bool TryEditAsAnchoredItem(Point pointOnPage, ISnapManagerPositionResult snapResult)
    {
        // Ids are assumed positive; -1 and 0 both mean no existing anchor target.
        var existingTargetId = CenterMark?.TargetAnchor?.SnapTargetItemId ?? -1;
        if (existingTargetId > 0)
        {
            // If the anchored item exists and can be found, we don't need to touch anything.
            var existingTarget = EditingData.UI.Editing.SelectedItems
                                            ?.FirstOrDefault(i => i.Id == existingTargetId);
            // The existing target is only looked up among the selected items, so an anchor to an
            // unselected item is replaced on this move.
            if (existingTarget != null)
            {
                // Nothing to update; the item has already been edited.
                return true;
            }
        }

        // Null means the snap is unsuitable, and the caller switches to free point editing.
        var anchorCandidateSnapAnchor = GetSnapAnchorForCenter(snapResult);
        if (anchorCandidateSnapAnchor == null)
            return false;

        // The anchored item could be found by using the given snap info, so edit the item as an anchored one.
        SetItemProperty(nameof(CenterMark.TargetAnchor), anchorCandidateSnapAnchor);
        // The anchor must be set first, because the rotation lookup reads the target from
        // CenterMark.TargetAnchor.
        UpdateRotation(snapResult);

        // Do highlight the snap on mouse moves.
        var extendedResult = (snapResult.SnapProviderResult as ItemRendererSnapProviderResult)?.ExtendedResult;
        // Highlights only the current snap; the array may hold a single null entry when the result
        // type does not match.
        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, snapResult.HitTestResult.Page, new[] { extendedResult });
        return true;
    }

    private SnapAnchor GetSnapAnchorForCenter(ISnapManagerPositionResult snapResult)
    {
        var snapInfo = (snapResult?.SnapProviderResult as ItemRendererSnapProviderResult)?.ExtendedResult;
        if (snapInfo == null)
            return null;

        // The anchor is created before the designation check, so an unsuitable snap still costs
        // one anchor creation.
        var snapAnchor = snappingService.CreateSnapAnchor(snapResult);
        if (snapAnchor == null)
            return null;

        switch (snapInfo.SnapType)
        {
            case PcbImports.DrawingSnapType.Point:
                if (!AllowedPointDesignations.Contains(snapInfo.SnapDesignation))
                    return null;
                break;

            case PcbImports.DrawingSnapType.Arc:
                // Edit as an anchored arc, remove the offset information of the snap anchor.
                snapAnchor.SnapPointOffset = new Vector();
                if (!AllowedArcDesignations.Contains(snapInfo.SnapDesignation))
                    return null;
                break;

            // Snap types other than Point and Arc never anchor the mark.
            default:
                return null;
        }

        return snapAnchor;
    }

    /// <summary>
    /// Updates the rotation of the anchored item based on the snap result and the adjust rotation mode.
    /// </summary>
    /// <param name="snapResult">Snap results.</param>
    private void UpdateRotation(ISnapManagerPositionResult snapResult)
    {
        // Always start from the original rotation, which may get changed further down if rotation adjust mode is enabled.
        SetItemProperty(nameof(CenterMark.Rotation), GetOriginalPropValue<double>(nameof(CenterMark.Rotation)));
        
        // When not in rotation mode, we can do a simple exit here.
        if (!adjustRotationMode)
            return;

        // If the snap info can't be fetched or there is no arc coordinates to correct against, we can do an early exit here.
        var snapInfo = (snapResult?.SnapProviderResult as ItemRendererSnapProviderResult)?.ExtendedResult;
        // Returning here leaves the original rotation already restored above.
        if (snapInfo == null)
            return;
        
        if (!GetTargetArcPoints(snapInfo.SnapDesignation, out var targetCenter, out var targetMiddle))
            return;

        // Direction from the arc centre to the arc middle point, e.g. centre (0,0) and middle
        // (0,5) gives (0,5).
        var arcCenterOffsetVector = new Vector(targetMiddle.X - targetCenter.X, targetMiddle.Y - targetCenter.Y);

        // Update the rotation with the mid angle of the arc.
        SetItemProperty("Rotation", Math.Round(arcCenterOffsetVector.GetArcAngle().NormalizeAngle(90), 0, MidpointRounding.AwayFromZero));
    }

    /// <summary>
    /// Attempts to find a target arc center and middle point using the provided snap info.
    /// </summary>
    /// <param name="designation">Snap designation of the target.</param>
    /// <param name="centerPoint">Arc center point.</param>
    /// <param name="middlePoint">Arc middle point.</param>
    /// <returns>True, when arc middle point is found successfully; otherwise, false.</returns>
    private bool GetTargetArcPoints(DrawingSnapDesignation designation, out Point centerPoint, out Point middlePoint)
    {
        // Out parameter must be assigned on every path, including the false returns.
        middlePoint = new Point();

        if (!GetAnchorPointOnTargetContent(out centerPoint, out var parentItem))
            return false;

        // If the parent item is an arc, we can directly use its properties to calculate the middle point, making this process much simpler.
        if(parentItem.ItemType == DrawingDocumentItemType.Arc)
        {
            middlePoint = ((ArcDocumentItem)parentItem).MiddlePoint;
            return true;
        }
        
        // Non-arc parents are looked up as board views; any other type yields null and the lookup
        // fails.
        return GetTargetArcMiddlePointFromAssembly(designation, parentItem as BoardViewBase, centerPoint, out middlePoint);
    }
    
    /// <summary>
    /// Attempts to retrieve the anchor point on the target content using the current anchored target item of the center mark item.
    /// </summary>
    private bool GetAnchorPointOnTargetContent(out Point point, out DrawingDocumentItem parentItem)
    {
        point = new Point();
        parentItem = null;
        
        // Without a correct anchor target item, we can't do anything here.
        if (CenterMark?.TargetAnchor == null || CenterMark?.Page == null)
            return false;

        // Page is checked above.
        parentItem = CenterMark.Page.Items.FirstOrDefault(x => x.Id == CenterMark.TargetAnchor.SnapTargetItemId);
        if (parentItem == null)
            return false;

        // If the page renderer or the item renderer can't be retrieved, we can't do anything here.
        var pageRenderer = EditingData.UI.GetPageRenderer(CenterMark.Page);
        var itemRenderer = pageRenderer?.GetItemRenderer(parentItem);
        if (itemRenderer == null)
            return false;
            
        // The anchor point is converted to the parent item's content coordinates so it can be
        // compared with segment centres.
        point = itemRenderer.PointOnPageToItemContent(snappingService.GetAnchorMiddlePointOnPage(CenterMark.TargetAnchor, pageRenderer));
        return true;
    }

    /// <summary>
    /// Does the brute-force approach to find the arc middle point using the board outline or cutout segments.
    /// </summary>
    private bool GetTargetArcMiddlePointFromAssembly(DrawingSnapDesignation designation, BoardViewBase parentView, Point centerPoint, out Point middlePoint)
    {
        middlePoint = new Point();

        // If the board geometry can't be fetched, we can't do anything here.
        var boardGeometry = parentView?.Document.BoardData.BoardGeometry;
        if (boardGeometry == null)
            return false;

        // Pick the source segments based on designation.
        IEnumerable<DrawingPolySegment> segmentSource = null;
        switch (designation)
        {
            // Outline and Cutout cover arc snaps, the ArcCenter designations cover point snaps on
            // the same arcs.
            case DrawingSnapDesignation.Outline or DrawingSnapDesignation.OutlineArcCenter:
                segmentSource = boardGeometry.BoardOutline.Segments;
                break;
            case DrawingSnapDesignation.Cutout or DrawingSnapDesignation.CutoutArcCenter:
                // All cutouts are searched together, so matching centres across different cutouts
                // compete on radius.
                segmentSource = boardGeometry.Cutouts.SelectMany(c => c.Segments);
                break;
            default:
                // Holes and circles have no segment source, so no rotation is derived for them.
                return false;
        }

        // Pick the correct segment, the one with the smallest radius is picked.
        var targetSegment = GetTargetArcByCenterPoint(segmentSource, centerPoint);
        if (targetSegment == null)
            return false;

        // Only the middle point is needed; the two end points are discarded.
        PolygonRenderingHelper.GetArcPoints(targetSegment.Point, targetSegment.Center, targetSegment.Angle1,
            targetSegment.Angle2, targetSegment.Radius, out _, out _, out middlePoint);

        return true;
    }

    private DrawingPolySegment GetTargetArcByCenterPoint(IEnumerable<DrawingPolySegment> segments, Point centerPoint)
    {
        if (segments == null)
            return null;
        
        // Centres match within Tolerance on each axis, e.g. 10.0005 matches 10.0 but 10.002 does
        // not.
        var arcPolySegments = segments.Where(s => s.Kind == PolySegmentKind.Arc 
                                                  && Math.Abs(s.Center.X - centerPoint.X) < Tolerance 
                                                  && Math.Abs(s.Center.Y - centerPoint.Y) < Tolerance).ToList();
        if (!arcPolySegments.Any())
            return null;

        // Among concentric arcs, the smallest radius wins; ties resolve to the first in segment
        // order.
        var minRadius = arcPolySegments.Min(s => s.Radius);

        return arcPolySegments.FirstOrDefault(s => s.Radius == minRadius);
    }

    /// <summary>
    /// Updates the item to be edited as a free point, updating all properties to their defaults.
    /// </summary>
    /// <param name="pointOnPage">Point on the page where the mouse moved to.</param>
    /// <param name="page">Target page of the item.</param>
    private void EditAsFreePoint(Point pointOnPage, DrawingDocumentPage page)
    {
        // Clearing the anchor switches the item back to free placement, and rotation returns to
        // its value before editing.
        SetItemProperty(nameof(CenterMark.FreePoint), pointOnPage);        
        SetItemProperty(nameof(CenterMark.TargetAnchor), null);
        SetItemProperty(nameof(CenterMark.Rotation), GetOriginalPropValue<double>(nameof(CenterMark.Rotation)));

        // All highlightings are removed.
        snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, page, null);
    }

    /// <summary>
    /// Handled without action; the edit is completed on button release.
    /// </summary>
    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow) => true;

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        var snapResult = GetSnapResults(cursorLocationInWindow);
        var isTargetPageValidForItem = snapResult.IsTargetPageValidForItem(CenterMark);

        // Releasing over a page that cannot hold the item ends the edit as cancelled.
        Editor.OnEndEdit(!isTargetPageValidForItem);
        return true;
    }

    #endregion
}
