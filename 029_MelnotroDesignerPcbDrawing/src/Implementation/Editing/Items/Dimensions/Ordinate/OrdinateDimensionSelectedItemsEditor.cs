/*
 * Handles mouse editing of a selected ordinate dimension with a two-state machine. While
 * searching, mouse moves highlight snap primitives. A click either adds or removes an anchor, or,
 * if it lands on the dimension itself, switches to moving the zero line. While moving, the mouse
 * is captured and each move sets ZeroLineLength from the cursor's projection. Releasing the button
 * ends editing, which restores the old length and executes a command carrying the new one.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate;
using Melnotro.Designer.PcbDrawing.Interfaces.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.SnapPrimitiveFiltering;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Dimensions.Ordinate;

internal class OrdinateDimensionSelectedItemsEditor : CustomEditingModeHandler
{
    private enum OrdinateEditorState
    {
        SearchingAnchorsOrBaseLines,
        MovingBaseLines
    }

    [Import]
    private ISnapHighlightingService snapHighlightingService;
    [Import]
    private ISnapAnchorService snapAnchorService;
    /// <summary>
    /// Zero-line length saved when a base-line drag begins. It is restored when editing ends,
    /// before the change command runs, and it stays restored on cancel.
    /// </summary>
    private double oldZeroLineLenght;
    private OrdinateEditorState state;

    private OrdinateDimensionsItem OrdinateItem => (OrdinateDimensionsItem)Item;

    public override void OnEndEditImpl(bool cancel)
    {
        if (EditingData == null)
            return;
        EditingData.UI.Editing.HighlightedItems = null;
        if (state == OrdinateEditorState.MovingBaseLines)
        {
            // Reads the live length set by dragging, then puts back the saved one. Only when
            // editing is not cancelled is the live value applied again through
            // ChangeOrdinateZeroLineDistanceCommand.
            double zeroLineLength = OrdinateItem.ZeroLineLength;
            OrdinateItem.ZeroLineLength = oldZeroLineLenght;
            if (!cancel)
                CommandsService.Execute(new ChangeOrdinateZeroLineDistanceCommand(OrdinateItem, zeroLineLength, OrdinateItem.Document));
        }
        // Every end of editing, whether cancelled or not, returns the state to searching.
        state = OrdinateEditorState.SearchingAnchorsOrBaseLines;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        if (EditingData == null)
            return false;
        switch (state)
        {
            case OrdinateEditorState.SearchingAnchorsOrBaseLines:
                AnchorSearching(cursorLocationInWindow);
                break;
            case OrdinateEditorState.MovingBaseLines:
                BaseLineEditing(cursorLocationInWindow);
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return true;
    }

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        if (EditingData == null)
            return false;
        BeginCursor();
        bool handled = false;
        switch (state)
        {
            case OrdinateEditorState.SearchingAnchorsOrBaseLines:
                handled = AnchorsEditing(cursorLocationInWindow);
                break;
            case OrdinateEditorState.MovingBaseLines:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return handled;
    }

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        EndCursor();
        // The final cursor position is applied before editing ends, so the committed length
        // matches the release point rather than the last move event.
        if (state == OrdinateEditorState.MovingBaseLines)
        {
            BaseLineEditing(cursorLocationInWindow);
            Editor.OnEndEdit(false);
        }
        return false;
    }

    public override bool NeedsMouseCapture => state == OrdinateEditorState.MovingBaseLines;

    /// <summary>
    /// Accepts only ItemSnapProvider results, excludes the dimension itself, and, once a zero
    /// anchor exists, keeps only items whose Id matches that anchor's target item. Each primitive
    /// must also pass the editor's SnapPrimitiveFilter for this item.
    /// </summary>
    private ISnapFilters GetAnchorSnapFilter() =>
        new SnapFiltersDelegates(p => p is ItemSnapProvider,
                                 (p, i) => !ReferenceEquals(i, Item) && (OrdinateItem.ZeroDimensionAnchor == null || i.Id == OrdinateItem.ZeroDimensionAnchor.SnapTargetItemId),
                                 (p, i, s) => Editor.SnapPrimitiveFilter(Item, p, i, s));

    private void AnchorSearching(Point cursorLocationInWindow)
    {
        // Hover uses PagesOnly hit testing, while a click uses None. A page that is not valid for
        // the item leaves the current highlight unchanged.
        var snapPosition = SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.PagesOnly, GetAnchorSnapFilter());
        if (!snapPosition.IsTargetPageValidForItem(Item))
            return;

        var primitive = snapPosition.GetAsItemRendererSnapProviderResult()?.ExtendedResult;
        if (primitive != null)
            snapHighlightingService.HighlightSnaps(EditingData.UI.Editing, snapPosition.GetPage(), new[] { primitive });
        else
            EditingData.UI.Editing.HighlightedItems = null;
    }

    private bool AnchorsEditing(Point cursorLocationInWindow)
    {
        var snapPosition =
            SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.None, GetAnchorSnapFilter());
        if (!snapPosition.IsTargetPageValidForItem(Item))
        {
            Editor.OnEndEdit(true);
            return false;
        }

        var resultInfo = snapPosition.GetAsItemRendererSnapProviderResult();

        // No primitive under the cursor: a click on anything other than this dimension ends
        // editing without cancelling. A click on the dimension itself starts a base-line drag and
        // saves the current length.
        if (resultInfo?.ExtendedResult == null)
        {
            if (!ReferenceEquals(snapPosition.HitTestResult.DrawingItem, OrdinateItem))
            {
                Editor.OnEndEdit(false);
                return false;
            }
            state = OrdinateEditorState.MovingBaseLines;
            oldZeroLineLenght = OrdinateItem.ZeroLineLength;
            return true;
        }

        var anchor = resultInfo.GetAsDimensionAnchor();

        // Clicking an existing anchor removes it. A new anchor is added only if its offset along
        // the line differs, by DistanceComparer, from every offset already present, including 0.0
        // for the zero line.
        if (OrdinateItem.ContainsAnchor(anchor))
            CommandsService.Execute(
                new AddOrRemoveOrdinateAnchorCommand(OrdinateItem.Document, OrdinateItem, anchor, false));
        else
        {
            var lineDistance = OnLineDistance(snapPosition.HitTestResult.PageRenderer, anchor);
            var contains = OnLineDistances(snapPosition.HitTestResult.PageRenderer).ToArray().Contains(lineDistance, OrdinateDimensionsCreator.DistanceComparer);
            if (!contains)
                CommandsService.Execute(
                    new AddOrRemoveOrdinateAnchorCommand(OrdinateItem.Document, OrdinateItem, anchor, true));
        }

        return true;
    }

    /// <summary>
    /// Signed projection, by vector dot product, of the cursor's offset from the zero anchor onto
    /// ZeroLineDirection. For example, direction (0,1), anchor (10,5) and cursor (12,20) give
    /// (2,15)·(0,1) = 15. ZeroDimensionAnchor must be set.
    /// </summary>
    private double GetDistance(Vector current)
    {
        Vector v = current - OrdinateItem.ZeroDimensionAnchor.AnchorPoint.ToVector();
        return OrdinateItem.ZeroLineDirection * v;
    }

    private void BaseLineEditing(Point cursorLocationInWindow)
    {
        var snapPosition =
            SnapManager.GetSnapPosition(cursorLocationInWindow.ToVector(), DrawingHitTestOptions.None, GetMovingSnapFilters());
        OrdinateItem.ZeroLineLength = GetDistance(snapPosition.SnapPosition);
    }

    /// <summary>
    /// Yields 0.0 first for the zero line, then each dimension anchor's offset along the normalised
    /// perpendicular of ZeroLineDirection. Offsets are measured from the zero anchor's first page
    /// point shifted by ZeroLineLength, and each anchor uses only its first point. Nothing is
    /// yielded when there is no zero anchor.
    /// </summary>
    private IEnumerable<double> OnLineDistances(IDrawingPageRenderer pageRenderer)
    {
        if (OrdinateItem.ZeroDimensionAnchor == null)
            yield break;

        Vector line = OrdinateItem.ZeroLineDirection.Perpendicular().Normalized();
        Vector p0 = snapAnchorService
            .GetAnchorPointsOnPageAsVector(OrdinateItem.ZeroDimensionAnchor, pageRenderer)
            .First() + OrdinateItem.ZeroLineDirection * OrdinateItem.ZeroLineLength;
        yield return 0.0;

        foreach (Vector p in OrdinateItem.DimensionAnchors.Select(a =>
                     snapAnchorService
                         .GetAnchorPointsOnPage(a, pageRenderer)
                         .First<Point>()).ToArray())
        {
            double d = (p - p0) * line;
            yield return d;
        }
    }

    /// <summary>
    /// Computes the same offset as OnLineDistances for one candidate anchor. For example, line
    /// (1,0), p0 (0,0) and an anchor point at (4,3) give 4.
    /// </summary>
    private double OnLineDistance(IDrawingPageRenderer pageRenderer, SnapAnchor anchor)
    {
        Vector line = OrdinateItem.ZeroLineDirection.Perpendicular().Normalized();
        Vector p0 = snapAnchorService.GetAnchorPointsOnPageAsVector(OrdinateItem.ZeroDimensionAnchor, pageRenderer).First() + OrdinateItem.ZeroLineDirection * OrdinateItem.ZeroLineLength;
        Vector p1 =
            snapAnchorService
                .GetAnchorPointsOnPageAsVector(anchor, pageRenderer)
                .First();
        return (p1 - p0) * line;
    }
}
