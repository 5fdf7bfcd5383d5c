/*
 * Creates a radial dimension in two clicks, with currentPointIndex tracking the stage. Before the
 * first click, mouse moves highlight any snap to an existing item. A first click that snaps to an
 * item offering dimension anchors adds the dimension to the page, takes its target anchor from the
 * snap and moves to the second stage. From then on, moves recompute the leader and the elbow side.
 * The second click fixes the leader and ends editing without cancel. Snap filters are built with
 * true only in the first stage.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing;

internal class RadialDimensionDrawingItemCreator : CreationEditingModeHandler
{
    private RadialDimensionDocumentItem Dimension => (RadialDimensionDocumentItem)Item;
    /// <summary>
    /// 0 until the first click has attached the dimension to a target, then 1; selects the branch
    /// the mouse handlers run.
    /// </summary>
    private int currentPointIndex;

    [Import]
    private ISnapHighlightingService snapHighlightingService;
    [Import]
    private ISnapAnchorService snapAnchorService;

    #region Handling of changes during positioning of item

    /// <summary>
    /// Move dimension to another page (layer) in case it is necessary.
    /// </summary>
    private void UpdatePage(DrawingDocumentPage page)
    {
        // Does nothing when the dimension is already on this page; otherwise detaches it from its
        // old page, if it has one, before adding it.
        if (page != Dimension.Page)
        {
            if (Dimension.Page != null)
            {
                Dimension.Page.Items.Remove(Dimension);
            }

            page.Items.Add(Dimension);
        }
    }

    /// <summary>
    /// Update the target anchor of the object from the snap result when the mouse is moved.
    /// This is possible only if the snap result comes from an item renderer.
    /// </summary>
    private void UpdateLocation(ISnapManagerPositionResult snapResult)
    {
        var snapStrategyResult = snapResult.GetAsItemRendererSnapProviderResult();

        // Snaps that don't come from an item renderer leave the current TargetAnchor untouched.
        if (snapStrategyResult == null)
        {
            return;
        }

        var extendedResult = snapStrategyResult.ExtendedResult;

        // The first dimension anchor offered by the snapped item is used; when there are none, the
        // default value is assigned.
        Dimension.TargetAnchor = snapStrategyResult.GetAsDimensionAnchors().FirstOrDefault();
    }

    private void UpdateLeaderPosition(ISnapManagerPositionResult snapResult)
    {
        DrawingSnapPrimitive targetAnchorSnap = snapAnchorService.GetAnchorSnap(snapResult.GetPageRenderer(), Dimension.TargetAnchor);

        Vector leaderEndPosition = snapResult.SnapPosition;

        // The leader is kept as an offset from the anchor's middle point, not as an absolute page
        // position.
        Vector leader = (leaderEndPosition - snapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, snapResult.GetPageRenderer()).ToVector());

        Dimension.Leader = leader;

        // The signed angle is taken against (0,1). A negative angle together with a leader end
        // inside the arc radius gives Left; a positive angle reverses that mapping.
        double angle = Vector.AngleBetween(Dimension.Leader, new(0, 1));

        // Example: with radius 10 and leader (3,4), the squared length 25 < 100, so the end is
        // inside; AngleBetween gives about +36.9°, so Right. A leader of (-3,4) gives about -36.9°
        // and Left.
        bool isLeaderEndInsideCircle = Dimension.Leader.LengthSquared < (targetAnchorSnap.Arc.Radius * targetAnchorSnap.Arc.Radius);

        if (angle < 0)
        {
            Dimension.ElbowPosition = isLeaderEndInsideCircle
                ? RadialDimensionElbowPosition.Left
                : RadialDimensionElbowPosition.Right;
        }
        else
        {
            Dimension.ElbowPosition = isLeaderEndInsideCircle
                ? RadialDimensionElbowPosition.Right
                : RadialDimensionElbowPosition.Left;
        }
    }

    #endregion

    protected override ISnapFilters GetMovingSnapFilters(object parameters)
    {
        // parameters must be a bool; the creator passes true while looking for the target item and
        // false while placing the elbow.
        return new RadialDimensionSnapFilters(EditingData, (bool)parameters);
    }

    #region Mouse events handling

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        DrawingDocumentPage targetPage = hit.Page;

        // A press on a page not valid for the item ends creation with cancel set.
        if (!targetPage.IsTargetPageValidForItem(Item))
        {
            Editor.OnEndEdit(true);

            return true;
        }

        if (currentPointIndex == 0)
        {
            // First press - place first point with snap to target item.
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(true));

            var resultSnapResult = snapResult.GetAsItemRendererSnapProviderResult()?.ExtendedResult;

            var snapAnchors = snapResult.SafeGetDimensionAnchors();

            // A first press that doesn't snap to an item with dimension anchors changes nothing,
            // so the stage stays at 0 and the user can click again.
            if ((resultSnapResult != null) && (snapAnchors != null) && snapAnchors.Any())
            {
                targetPage.Items.Add(Item);

                UpdatePage(targetPage);
                UpdateLocation(snapResult);

                currentPointIndex++;

                UpdateLeaderPosition(snapResult);

                Editor.RepeatCreationAfterThisFinishes = true;
            }
        }
        else
        {
            // Second press - place the elbow of the dimension.
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(false));

            Vector leaderEndPosition = snapResult.SnapPosition;

            // Same offset from the anchor's middle point as in UpdateLeaderPosition; the elbow
            // side keeps the value set by the last mouse move.
            Vector leader = (leaderEndPosition - snapAnchorService.GetAnchorMiddlePointOnPage(Dimension.TargetAnchor, snapResult.GetPageRenderer()).ToVector());

            Dimension.Leader = leader;

            Editor.OnEndEdit(false);
        }

        return true;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        DrawingDocumentPage targetPage = hit.Page;

        // On an invalid page the move is unhandled, and neither highlighting nor the leader is
        // updated.
        if (!targetPage.IsTargetPageValidForItem(Item))
        {
            return false;
        }

        // Highlight snap if necessary
        if (currentPointIndex == 0)
        {
            // Before first press - look for a snap to target item.
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(true));

            var resultSnapResult = snapResult.GetAsItemRendererSnapProviderResult()?.ExtendedResult;

            if (resultSnapResult != null)
            {
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hit.Page, new[] { resultSnapResult });
            }
            else
            {
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hit.Page, null);
            }
        }
        else
        {
            // Before second press - follow the elbow of the dimension.
            var snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hit, GetMovingSnapFilters(false));

            UpdateLeaderPosition(snapResult);
        }

        return true;
    }

    #endregion

}
