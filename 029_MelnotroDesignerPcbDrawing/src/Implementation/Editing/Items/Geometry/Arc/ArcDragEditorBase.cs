/*
 * Base editing handler for arc drags. OnBeginEditImpl snapshots the arc state and adds snapping
 * for the arc. A mouse release ends editing, and OnEndEditImpl either restores the snapshot or
 * commits it. The two static tables map a control point index to the strategy that moves that
 * point.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc.PointEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using static System.Windows.Input.Keyboard;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc;

internal class ArcDragEditorBase : CustomEditingModeHandler
{
    /// <summary>
    /// A single shared instance serves as the index 0 entry in both tables and as the fallback when
    /// no index is being dragged.
    /// </summary>
    protected static readonly IControlPointEditStrategy CenterPointEditor = new CenterPointEditStrategy();

    /// <summary>
    /// Strategies defined by this dictionary change the point the user has drawn.
    /// </summary>
    protected static readonly Dictionary<int?, IControlPointEditStrategy> ControlPointEditors =
        new()
       {
            { 1, new FirstExtremePointEditStrategy() },
            { 2, new SecondExtremePointEditStrategy() },
            { 3, new MiddlePointEditStrategy()},
            { 0, CenterPointEditor}
        };

    /// <summary>
    /// Used in place of ControlPointEditors while left Ctrl is held. Indices 1 and 2 share one
    /// strategy type, parameterized by the index. The keys are nullable to match
    /// MouseDraggingControlPointIndex.
    /// </summary>
    protected static readonly Dictionary<int?, IControlPointEditStrategy> ControlPointEditorsOnCtrl =
        new()
        {
            { 1, new ExtremePointEditStrategy(1) },
            { 2, new ExtremePointEditStrategy(2) },
            { 3, new MiddlePointCreationStrategy() },
            { 0, CenterPointEditor}
        };


    public ArcDragEditorBase()
    {
    }

    protected ArcDocumentItem Arc => (ArcDocumentItem)Item;
    private ArcState? OldState { get; set; }

    /// <summary>
    /// Without an item there is nothing to edit, so begin fails. Otherwise the snapshot is taken
    /// before any drag changes the arc, and cancel later restores it.
    /// </summary>
    public override bool OnBeginEditImpl()
    {
        if (Arc == null)
        {
            return false;
        }
        OldState = new ArcState(CommandsService, Arc);
        EditingData.UI.Editing.AddSnappingControlForItem(Arc);
        return true;
    }

    public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
    {
        var snapResults = GetSnapResults(cursorLocationInWindow);
        // A press on a page invalid for the arc, or before a snapshot exists, ends editing as
        // cancelled. Both paths report the event as handled.
        if (!snapResults.IsTargetPageValidForItem(Arc) || OldState == null)
        {
            Editor.OnEndEdit(true);
            return true;
        }

        return true;
    }

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        var snapResults = GetSnapResults(cursorLocationInWindow);
        // The release commits when the cursor snaps onto a valid page and cancels otherwise.
        Editor.OnEndEdit(!snapResults.IsTargetPageValidForItem(Arc));
        return true;
    }

    public override void OnEndEditImpl(bool cancel)
    {
        // Highlights are cleared in both outcomes. The null-conditional calls do nothing if begin
        // never created a snapshot.
        EditingData.UI.Editing.HighlightedItems = null;
        if (cancel)
        {
            OldState?.RestoreState();
        }
        else
        {
            OldState?.CommitChanges();
        }
    }
}
