/*
 * Drags a region item in one of two ways, chosen when the edit begins. If a control point is under
 * the mouse, a vertex or edge editor reshapes the segments around it; otherwise a move strategy
 * shifts every segment through MoveItem. Control points are snapshotted at the start so that
 * cancelling can restore them. Finishing turns the changes into commands: either one move command
 * or each active editor's own commit. Holding Ctrl at the first mouse move splits an edge at the
 * cursor or deletes the dragged vertex instead of dragging.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.Undo.Geometry.Poly;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

internal class RegionDragEditor : CustomEditingModeHandler, IDragItemEditor
{
    /// <summary>
    /// Number of vertex editor variants; Shift+Space advances the vertex mode modulo this value, so
    /// mode 2 wraps back to 0.
    /// </summary>
    private const int VertexEditorsCount = 3;
    /// <summary>
    /// Number of edge editor variants, cycled the same way; it is also used as the minimum node
    /// count, so a vertex is deleted only while the region has more than three nodes.
    /// </summary>
    private const int EdgeEditorsCount = 3;
    /// <summary>
    /// Offset from the dragged edge's start segment to the segment after the edge's end, used when
    /// an edge control point is picked.
    /// </summary>
    private const int NextSegmentIndexShift = 2;

    /// <summary>
    /// In control-point mode rotation keys are skipped and Shift+Space cycles the editor variants.
    /// </summary>
    private readonly bool isControlPointMode;
    /// <summary>
    /// Selected variant indexes, kept for the lifetime of this editor; SetupEditors and the
    /// Shift+Space handler build editors from them.
    /// </summary>
    private int currentVertexEditingMode;
    private int currentEdgeEditingMode;

    private IVertexEditor currentVertexEditor;
    private IEdgeEditor currentEdgeEditor;
    /// <summary>
    /// Editor created when Ctrl splits an edge; it is committed before the current editors so its
    /// change comes first in the transaction.
    /// </summary>
    private IEdgeEditor breakingEdgeEditor;

    /// <summary>
    /// Set only for a whole-region move; while non-null, OnMouseMove hands the cursor to it instead
    /// of to the editors.
    /// </summary>
    private IMoveItemStrategy moveStrategy;

    /// <summary>
    /// Neighbourhood of the picked control point. For an edge, targetSegment and secondSegment are
    /// the edge's two ends and nextSegment is the one after secondSegment; for a vertex,
    /// secondSegment is null.
    /// </summary>
    private DrawingPolySegment previousSegment;
    private DrawingPolySegment targetSegment;
    private DrawingPolySegment nextSegment;
    private DrawingPolySegment secondSegment;
    /// <summary>
    /// Control-point snapshot taken at the start of the edit and reapplied if the edit is
    /// cancelled.
    /// </summary>
    private ControlPointData[] originalControlPoints;
    private int segmentIndex;

    private RegionDocumentItem Region => (RegionDocumentItem)Item;

    /// <summary>
    /// Snapshots of every segment, set only for a whole-region move; when non-null, MoveItem shifts
    /// them and the commit issues a single MoveRegionCommand.
    /// </summary>
    private SegmentState[] movableSegments;

    /// <summary>
    /// Set after the first handled mouse move, so the Ctrl edge split and vertex delete can act
    /// only at the very start of a drag.
    /// </summary>
    bool firstMouseMoveDone;

    private bool IsVertexEditorCreated => currentVertexEditor is not null;
    private bool IsEdgeEditorCreated => currentEdgeEditor is not null;

    [Import]
    private IVertexEditorsFactory VertexEditorsFactory { get; set; }

    [Import]
    private IEdgeEditorsFactory EdgeEditorsFactory { get; set; }

    [Import]
    private IRegionControlPointIndexer ControlPointIndexer { get; set; }

    [Import]
    private ICommandsService commandsService;

    [Import]
    private IMoveItemStrategyFactory moveItemStrategyFactory;

    public RegionDragEditor(bool isControlPointMode) => this.isControlPointMode = isControlPointMode;

    public override bool OnBeginEditImpl()
    {
        if (Region == null)
            return false;

        firstMouseMoveDone = false;

        // Taken before any editor touches the segments, so cancelling restores the starting shape.
        originalControlPoints = this.EditingData.Renderer.ControlPoints.ToArray();

        EditingData.UI.Editing.AddSnappingControlForItem(Region);

        int? mouseDraggingControlPointIndex = EditingData.MouseDraggingControlPointIndex;

        // A dragged control point means reshaping; without one the whole region moves.
        if (mouseDraggingControlPointIndex is not null)
        {
            movableSegments = null;
            SetupEditors(mouseDraggingControlPointIndex.Value);
        }
        else
        {
            currentVertexEditor = null;
            currentEdgeEditor = null;

            movableSegments = Region.Segments
        .Select(s => new SegmentState(s))
        .ToArray();

            // The filters skip this item and, during a multi-edit, every item being edited, so the
            // region does not snap to itself or to items moving along with it.
            SnapFiltersDelegates filters = new(
                p => Editor.ProviderFilter(Item, p),
                (p, i) => i != Item && (!EditingData.UI.Editing.IsInMultiEdit || !EditingData.UI.Editing.IsItemEditing(i)),
                null);

            // The strategy is given this editor; OnMouseMove and MoveItemTo forward to it, while
            // MoveItem applies shifts to movableSegments.
            this.moveStrategy = moveItemStrategyFactory.NewMovingStrategy(this, this.EditingData, filters);
        }

        return true;
    }

    private void SetupEditors(int controlPointIndex)
    {
        movableSegments = null;

        // The control-point index is mapped to its segment, and the neighbouring segments are
        // resolved around that index.
        this.segmentIndex = ControlPointIndexer.GetSegmentIndex(this.Region, controlPointIndex);

        this.previousSegment = this.Region.GetPreviousSegmentForIndex(this.segmentIndex);
        this.targetSegment = this.Region.GetSegmentByIndex(this.segmentIndex);
        this.nextSegment = this.Region.GetNextSegmentForIndex(this.segmentIndex);

        // Vertex point: the editor for the current vertex mode reshapes around targetSegment,
        // which also becomes the region's selected segment.
        if (ControlPointIndexer.IsVertexControlPoint(controlPointIndex, this.Region))
        {
            this.currentVertexEditor = this.CreateVertexEditorByIndex(this.currentVertexEditingMode);
            this.Region.SelectedSegment = targetSegment;
            this.secondSegment = null;
            return;
        }

        // Edge point: the edge runs from targetSegment to the old next segment, so nextSegment
        // moves one step further, wrapping by the node count; for example, with 5 nodes and
        // segmentIndex 4 it becomes (4 + 2) % 5 = 1.
        if (ControlPointIndexer.IsEdgeControlPoint(controlPointIndex, this.Region))
        {
            this.secondSegment = this.nextSegment;
            this.nextSegment = this.Region.GetSegmentByIndex((this.segmentIndex + NextSegmentIndexShift) % this.Region.NodesCount);

            this.currentEdgeEditor = this.CreateEdgeEditorByIndex(this.currentEdgeEditingMode);

            // For an arc edge, the system cursor jumps to the screen point midway between the
            // edge's two end points, converted through the page renderer.
            if (this.targetSegment.Kind == PolySegmentKind.Arc)
            {
                System.Windows.Forms.Cursor.Position = DrawingPoint.CreateFromPagePoint(
                                    this.targetSegment.Point.GetMiddlePoint(this.secondSegment.Point), this.EditingData.Renderer.PageRenderer).AsScreenPoint;
            }
        }
    }

    public override bool OnLeftMouseButtonUp(Point cursorLocationInWindow)
    {
        ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

        // Releasing the button ends the edit, as cancelled when the snapped position is on a page
        // not valid for the region.
        this.Editor.OnEndEdit(!snapResult.IsTargetPageValidForItem(Region));

        return true;
    }

    public override bool OnMouseMove(Point cursorLocationInWindow)
    {
        // Nothing is done unless the editor asks for dragging on mouse move.
        if (!Editor.NeedDragItemOnMouseMove)
            return false;

        ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);
        if (this.EditingData == null || !snapResult.IsTargetPageValidForItem(Region))
            return false;

        this.HiglightSnaps(snapResult);

        Point point = snapResult.SnapPosition.ToWindowsPoint();

        // Ctrl is checked before the normal drag step; each attempt works only before the first
        // mouse move, and when one succeeds it replaces the drag.
        if (System.Windows.Forms.Control.ModifierKeys.HasFlag(System.Windows.Forms.Keys.Control))
        {
            if (TryBreakEdgeByCtrlClick(point))
                return true;

            if (TryDeleteVertexOnCtrlMouseMove())
                return true;
        }

        // The strategy is given the raw window location, not the snapped point.
        if (moveStrategy is not null) 
        {
            moveStrategy.MoveItem(cursorLocationInWindow);
        }
        else
        {
            if (this.targetSegment is null)
                return true;

            // The edited segment pair is handed to the region before the editor changes it;
            // OnEndEditImpl clears it with nulls.
            Region.SubscribeOnSegments(targetSegment, secondSegment);

            // If both editors exist, the vertex editor takes precedence.
            if (IsVertexEditorCreated)
            {
                this.currentVertexEditor.EditSegments(point);
            }
            else if (IsEdgeEditorCreated)
            {
                this.currentEdgeEditor.EditSegments(point);
            }

            Region.NotifySegmentsChanged();
        }

        firstMouseMoveDone = true;
        return true;
    }

    public void MoveItem(Vector shift)
    {
        // Only a whole-region move has snapshots; in control-point editing this does nothing.
        if (movableSegments is null)
            return;

        foreach (SegmentState segmentState in movableSegments)
        {
            segmentState.Segment.Point += shift;

            // Arc segments also carry a centre, which must move by the same shift to keep the
            // arc's shape.
            if (segmentState.Segment.Kind is PolySegmentKind.Arc)
            {
                segmentState.Segment.Center += shift;
            }
        }

        Region.NotifySegmentsChanged();

        if (moveStrategy is not null)
            Editor.RaiseItemMovedToEvent(moveStrategy.FullOffset);
    }

    public override void MoveItemTo(Vector offset) => moveStrategy?.MoveItemTo(offset);

    private bool TryDeleteVertexOnCtrlMouseMove()
    {
        // Deletion needs a vertex drag at its very start and more than three nodes, so the region
        // keeps at least three.
        if (!firstMouseMoveDone && IsVertexEditorCreated && targetSegment != null && Region.NodesCount > EdgeEditorsCount)
        {
            this.DeleteVertex(targetSegment, previousSegment);

            Editor.OnEndEdit(true);
            return true;
        }

        return false;
    }

    private bool TryBreakEdgeByCtrlClick(Point contentPoint)
    {
        // Splitting applies only at the start of a drag that is not on a vertex.
        if (firstMouseMoveDone || IsVertexEditorCreated)
            return false;

        foreach (DrawingPolySegment segment in Region.Segments)
        {
            // Each segment's edge runs from its point to the next segment's point; the hit
            // tolerance is the document's snapping distance.
            DrawingPolySegment nextOnEdgeEnd = Region.GetNextSegmentForIndex(Region.GetIndexBySegment(segment));

            double applicationDistance = Region.Document.DocumentOptions.GetSnappingDistance;

            bool isLine = segment.Kind == PolySegmentKind.Line && contentPoint.IsPointOnEdge(segment.Point, nextOnEdgeEnd.Point, applicationDistance);
            bool isArc = segment.Kind == PolySegmentKind.Arc && segment.IsPointOnArc(contentPoint, applicationDistance);

            if (isLine || isArc)
            {
                // targetSegment is assigned inside this call, so the hit segment becomes the edit
                // target.
                int currentIndex = Region.GetIndexBySegment(targetSegment = segment);

                // The line-to-vertex edge editor is applied once, at the cursor, to break the hit
                // edge.
                breakingEdgeEditor = EdgeEditorsFactory.NewLineToVertexEdgeEditor(Region, targetSegment);
                breakingEdgeEditor.EditSegments(contentPoint);

                Region.SubscribeOnSegments(null, null);

                Region.NotifySegmentsChanged();

                // NodesCount is read after the edit, and the index after the hit segment wraps to
                // 0 past the end; for example, index 4 with 5 nodes gives 0.
                currentIndex = (currentIndex + 1) % Region.NodesCount;

                // The editors are retargeted through control-point index currentIndex * 2.
                // Dropping the snapshots and the strategy sends later moves and the commit through
                // the editors.
                SetupEditors(currentIndex * 2);
                movableSegments = null;
                moveStrategy = null;

                // Marking the first move as done stops this branch and the Ctrl vertex delete from
                // running again in this drag.
                firstMouseMoveDone = true;
                // Returning here also leaves the foreach over Region.Segments right after the
                // segments were edited.
                return true;
            }
        }

        return false;
    }

    public override bool OnKeyUp(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
    {
        // Enter ends the edit and commits it.
        if (key == Key.Enter)
        {
            this.Editor.OnEndEdit(false);
            return true;
        }

        // Rotation is offered only when moving the whole item; mirroring is offered in both modes.
        if (!isControlPointMode && this.CheckRotateKeys(key, modifiers, cursorLocationInWindow))
            return true;

        if (this.CheckMirrorKeys(key, modifiers, cursorLocationInWindow))
            return true;

        // Shift+Space cancels the active editor, advances its mode modulo three and applies the
        // new editor at once at the snapped point; for example, vertex mode 2 becomes (2 + 1) % 3
        // = 0, the simple vertex editor.
        if (isControlPointMode && key == Key.Space)
        {
            ISnapManagerPositionResult snapResult = this.GetSnapResults(cursorLocationInWindow);

            if (!snapResult.IsTargetPageValidForItem(this.Region))
                return base.OnKeyUp(key, modifiers, cursorLocationInWindow);

            Point point = snapResult.SnapPosition.ToWindowsPoint();

            if (modifiers.HasFlag(System.Windows.Forms.Keys.Shift))
            {
                if (this.currentVertexEditor is not null)
                {
                    this.currentVertexEditor.Cancel();
                    this.currentVertexEditingMode = ++this.currentVertexEditingMode % VertexEditorsCount;
                    this.currentVertexEditor = this.CreateVertexEditorByIndex(this.currentVertexEditingMode);
                    this.currentVertexEditor.EditSegments(point);
                    Region.NotifySegmentsChanged();
                }
                else if (this.currentEdgeEditor is not null)
                {
                    this.currentEdgeEditor.Cancel();
                    this.currentEdgeEditingMode = ++this.currentEdgeEditingMode % EdgeEditorsCount;
                    this.currentEdgeEditor = this.CreateEdgeEditorByIndex(this.currentEdgeEditingMode);
                    this.currentEdgeEditor?.EditSegments(point);
                    Region.NotifySegmentsChanged();
                }
            }
        }

        return base.OnKeyUp(key, modifiers, cursorLocationInWindow);
    }

    public override bool OnKeyDown(Key key, System.Windows.Forms.Keys modifiers, Point cursorLocationInWindow)
    {
        // Delete removes the target vertex while more than three nodes remain and then ends the
        // edit with the cancel flag; the key still reaches the base handler.
        if (key == Key.Delete && targetSegment != null && Region.NodesCount > EdgeEditorsCount)
        {
            this.DeleteVertex(targetSegment, previousSegment);
            Editor.OnEndEdit(true);
        }

        return base.OnKeyDown(key, modifiers, cursorLocationInWindow);
    }

    public override bool TryRotateItem(double angle)
    {
        // Rotation and mirroring transform the renderer's control points around their common
        // centre rather than the segments.
        Point center = EditingData.Renderer.ControlPoints.GetControlPointsCenter();
        this.EditingData.Renderer.ApplyControlPointTransform(RotateTransform(angle, center));
        return true;
    }

    /// <summary>
    /// Any index outside 0 to 2 yields no editor.
    /// </summary>
    private IVertexEditor CreateVertexEditorByIndex(int vertexEditorIndex)
        => vertexEditorIndex switch
        {
            0 => this.VertexEditorsFactory.NewSimpleVertexEditor(this.Region, this.previousSegment, this.targetSegment, this.nextSegment),
            1 => this.VertexEditorsFactory.NewVertexToLineEditor(this.Region, this.previousSegment, this.targetSegment, this.nextSegment),
            2 => this.VertexEditorsFactory.NewVertexToArcEditor(this.Region, this.previousSegment, this.targetSegment, this.nextSegment),
            _ => null
        };

    private IEdgeEditor CreateEdgeEditorByIndex(int edgeEditorIndex)
    {
        switch (edgeEditorIndex)
        {
            case 0:
                {
                    // Mode 0 moves the edge with a line or arc mover that matches the target
                    // segment's kind.
                    if (this.targetSegment.Kind == PolySegmentKind.Line)
                        return this.EdgeEditorsFactory.NewLineMoveEditor(this.previousSegment, this.targetSegment, this.secondSegment, this.nextSegment);

                    return this.EdgeEditorsFactory.NewArcMoveEditor(this.previousSegment, this.targetSegment, this.secondSegment, this.nextSegment);
                }
            case 1:
                return this.EdgeEditorsFactory.NewLineToVertexEdgeEditor(this.Region, this.targetSegment);
            case 2:
                return this.EdgeEditorsFactory.NewLineToArcEdgeEditor(this.targetSegment, this.secondSegment);
            default:
                return null;
        }
    }

    public override void OnEndEditImpl(bool cancel)
    {
        if (Region is not null)
            EditingData.UI.Editing.RemoveSnappingControlForItem(Region);

        // Cancelling reapplies the snapshotted control points; otherwise the changes become
        // commands.
        if (cancel)
        {
            this.EditingData.Renderer.ApplyControlPointLocations(this.originalControlPoints);
        }
        else
        {
            CommitChanges();
        }

        // Highlights and the edited segment pair are cleared on both paths.
        EditingData.UI.Editing.HighlightedItems = null;
        Region.SubscribeOnSegments(null, null);
        Region.NotifySegmentsChanged();
    }

    private void CommitChanges()
    {
        // Inside an outer transaction the commands join it; otherwise this method opens its own
        // and closes it in finally even if a command throws.
        if(commandsService.IsInMultiCommandTransaction)
        {
            ExecuteSegmentsChangedCommands();
        }
        else
        {
            commandsService.BeginMultiCommandTransaction();
            try
            {
                ExecuteSegmentsChangedCommands();
            }
            finally
            {
                commandsService.CommitMultiCommandTransaction(false);
            }
        }
    }

    private void ExecuteSegmentsChangedCommands()
    {
        // A whole-region move is a single MoveRegionCommand built from the segment snapshots, and
        // no editor commits run.
        if(movableSegments is not null)
        {
            commandsService.Execute(new MoveRegionCommand(Region, movableSegments));
            return;
        }

        // The edge split happened first during the drag, so its editor commits before the edge and
        // vertex editors.
        breakingEdgeEditor?.Commit(commandsService, Region);

        currentEdgeEditor?.Commit(commandsService, Region);
        currentVertexEditor?.Commit(commandsService, Region);
    }

    private void DeleteVertex(DrawingPolySegment targetVertex, DrawingPolySegment previousVertex)
    {
        // The previous segment's state is captured before its kind changes. An arc there becomes a
        // line and the state is saved again, because its edge will end at a different vertex once
        // the target is removed.
        SegmentState prevousSegmentState = new SegmentState(previousVertex);

        if (previousVertex.Kind == PolySegmentKind.Arc)
        {
            previousVertex.Kind = PolySegmentKind.Line;
            prevousSegmentState.Save();
        }

        CommitRemoveCommand(targetVertex, prevousSegmentState);
    }

    private void CommitRemoveCommand(DrawingPolySegment targetVertex, SegmentState previousSegmentState)
    {
        // Both commands share one transaction, which is closed in finally even if either one
        // throws.
        commandsService.BeginMultiCommandTransaction();

        try
        {
            commandsService.Execute(new ChangeSegmentCommand(Region, previousSegmentState));
            commandsService.Execute(new RemoveSegmentCommand(Region, targetVertex));
        }
        finally
        {
            commandsService.CommitMultiCommandTransaction(false);
        }
    }

    public override bool TryMirrorItem(bool directionX)
    {
        // Mirroring negates one axis around the control points' centre: x when directionX is set,
        // otherwise y.
        Point center = EditingData.Renderer.ControlPoints.GetControlPointsCenter();

        if (directionX)
            EditingData.Renderer.ApplyControlPointTransform(ScaleTransform(-1, 1, center));
        else
            EditingData.Renderer.ApplyControlPointTransform(ScaleTransform(1, -1, center));

        return true;
    }
}
