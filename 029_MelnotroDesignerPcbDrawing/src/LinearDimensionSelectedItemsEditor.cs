/*
 * Lets the user drag the reference point of a selected linear dimension and records the final
 * position as one command. OnBeginEditImpl and each left press take a snapshot of the renderer's
 * control points and use the first one as the edited point. A press also records the cursor's page
 * position and the reference point as it stood. While the button is held, mouse moves snap the
 * cursor and rewrite the reference point live. Releasing over the same renderer passes the result
 * to ChangeDimensionReferencePoint, which resets the item and executes
 * ChangeLinearDimensionCommand.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Base.Linear;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Handles selected items editing for Linear dimension to allow editing
/// the position of dimension reference point.
/// </summary>
internal class LinearDimensionSelectedItemsEditor : CustomEditingModeHandler
{
    /// <summary>
    /// Snapshot of the renderer's control points, taken again on each press; only its first entry
    /// is used as the edited point.
    /// </summary>
    private ControlPointData[] savedControlPoints;

    [Import]
    private ISnapHighlightingService snapHighlightingService;
    [Import]
    private ISnapAnchorService snapAnchorService;

    private LinearDimensionDocumentItem Dimension => (LinearDimensionDocumentItem)Item;

    private bool leftButtonPressed = false;
    private ControlPointData editedControlPointData;
    /// <summary>
    /// Reference point before the drag. It is used to skip the command when nothing moved and is
    /// the value put back before the command runs. If it was null at press time, the first dragged
    /// position fills it, so that position becomes the baseline.
    /// </summary>
    private Point? savedReferencePoint;
    /// <summary>
    /// Snapped cursor position on the page at press time; moves are applied as offsets from it.
    /// </summary>
    private Point startPointOnPage;

    public override bool OnBeginEditImpl()
    {
        IDrawingItemRenderer renderer = EditingData.Renderer;
        savedControlPoints = EditingData.Renderer.ControlPoints.ToArray();
        editedControlPointData = savedControlPoints[0];
        return true;
    }

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        // A press off this dimension, or on a page not valid for it, ends editing without cancel
        // and leaves the event unhandled.
        if ((!hit.Page.IsTargetPageValidForItem(Item)) ||
            (hit.DrawingItemRenderer != EditingData.Renderer))
        {
            Editor.OnEndEdit(false);
            return false;
        }

        BeginCursor();

        leftButtonPressed = true;
        startPointOnPage = hit.PointOnPage;

        // Taken again on each press so the drag starts from the control point as it stands now,
        // not as it was when editing began.
        savedControlPoints = EditingData.Renderer.ControlPoints.ToArray();
        editedControlPointData = savedControlPoints[0];

        savedReferencePoint = Dimension.DimensionReferencePoint;

        return true;
    }

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        EndCursor();

        EditingData.UI.Editing.HighlightedItems = null;

        leftButtonPressed = false;

        var hit = EditingData.UI.HitTest(cursorLocationInWindow);

        // Releasing off the dimension or on an invalid page still clears the pressed state and the
        // highlight, but issues no command.
        if ((!hit.IsTargetPageValidForItem(Item)) ||
            (hit.DrawingItemRenderer != EditingData.Renderer))
        {
            return true;
        }

        if (editedControlPointData.Index == 0)
        {
            ChangeDimensionReferencePoint();
            // The command, when there is one, holds the direction fixed already; without one the
            // direction is fixed here alone.
            Dimension.FixDirection();

            return true;
        }

        return true;
    }

    private void ChangeDimensionReferencePoint()
    {
        var state = GetLinearDimensionState();

        // A null saved point yields null here, and null != false is true, so the method returns
        // then as well. It goes on only when a saved point exists and differs from the current
        // one.
        if (savedReferencePoint?.Equals(state.DimensionReferencePoint) != false)
        {
            return;
        }

        // The command is given the direction fixed for the dragged point, and the dimension goes
        // back to its point and direction from before the drag, which the command keeps for undo.
        var direction = state.DimensionDirection;
        Dimension.FixDirection();
        state.DimensionDirection = Dimension.ExtensionsDirection;
        Dimension.ExtensionsDirection = direction;
        Dimension.DimensionReferencePoint = savedReferencePoint.Value;

        savedReferencePoint = state.DimensionReferencePoint;

        var cmd = new ChangeLinearDimensionCommand(state, Dimension)
        {
            Document = EditingData.Renderer.DrawingItem.Page.Document
        };

        CommandsService.Execute(cmd);
    }

    protected override ISnapFilters GetMovingSnapFilters(object parameters = null)
    {
        return new LinearDimensionSnapFilters(EditingData, false);
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        if (!leftButtonPressed)
        {
            return false;
        }

        var hitResult = EditingData.UI.HitTest(cursorLocationInWindow, DrawingHitTestOptions.PagesOnly);

        // Moves are followed only on the dimension's own page; anywhere else the point stays put
        // and the move is reported unhandled.
        if ((hitResult.Page == null) ||
            (hitResult.Page != EditingData.Renderer.DrawingItem.Page))
        {
            return false;
        }

        ISnapManagerPositionResult snapResult = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), hitResult, GetMovingSnapFilters());

        if (snapHighlightingService != null)
        {
            var resultSnapResult = snapResult.GetAsItemRendererSnapProviderResult()?.ExtendedResult;

            // Snap highlighting is shown only when the edited control point's index is not 0;
            // while the reference point is dragged, the highlight is cleared.
            if ((resultSnapResult != null) && (editedControlPointData.Index != 0))
            {
                snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, hitResult.Page, new[] { resultSnapResult });
            }
            else
            {
                EditingData.UI.Editing.HighlightedItems = null;
            }
        }

        MoveControlPoint(snapResult.SnapPosition);

        return true;
    }

    private void MoveControlPoint(Vector newPosition)
    {
        if (editedControlPointData.Index == 0)
        {
            Vector offset = newPosition.ToWindowsPoint() - startPointOnPage;

            // The reference point is stored relative to the end anchor's first point. Example:
            // control point (10,10), press at (10,10), snapped cursor (15,12) gives offset (5,2),
            // so (15,12); with the end anchor at (4,4) the reference point becomes (11,8).
            Dimension.DimensionReferencePoint = editedControlPointData.Location + offset - GetAnchorLocation(Dimension.EndAnchor)[0];

            if (savedReferencePoint == null)
            {
                savedReferencePoint = Dimension.DimensionReferencePoint;
            }

            return;
        }
    }

    private Vector[] GetAnchorLocation(SnapAnchor anchor)
    {
        // Anchor points of the given anchor in page coordinates of this renderer's page;
        // MoveControlPoint uses the first one returned.
        return snapAnchorService.GetAnchorPointsOnPageAsVector(anchor, EditingData.Renderer.PageRenderer).ToArray();
    }

    private ChangeLinearDimensionCommand.LinearDimensionState GetLinearDimensionState()
    {
        // Current anchors, direction and reference point of the dimension;
        // ChangeDimensionReferencePoint replaces the direction before handing this to the command.
        ChangeLinearDimensionCommand.LinearDimensionState state = new()
        {
            StartAnchor = Dimension.StartAnchor,
            EndAnchor = Dimension.EndAnchor,
            DimensionDirection = Dimension.ExtensionsDirection,
            DimensionReferencePoint = Dimension.DimensionReferencePoint,
        };

        return state;
    }
}
