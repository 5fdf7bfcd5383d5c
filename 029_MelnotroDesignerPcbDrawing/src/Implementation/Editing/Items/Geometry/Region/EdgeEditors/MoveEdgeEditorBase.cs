/*
 * Moves one edge of a region outline parallel to itself while keeping its neighbors attached. The
 * edge runs from the target segment's point to the second segment's point. The previous segment
 * and the second segment describe the adjoining edges, each either a line or an arc. EditSegments
 * projects the cursor offset onto the edge's left normal, clamps it with DetermineMovingBounds,
 * re-intersects the shifted edge line with both neighbors, passes the endpoints to EditEdge and
 * saves all four segment states. Commit then issues a change or remove command per segment, or
 * calls Cancel, which rolls every state back.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public abstract class MoveEdgeEditorBase : IEdgeEditor
{
    /// <summary>
    /// Result of BendTest. ArcEndWithBent means the first point sits on an end of the arc's
    /// diameter parallel to the axis. The other two values tell whether the chord between the
    /// tested points crosses that diameter.
    /// </summary>
    private enum BentTestResults
    {
        ArcNotBentAxis,
        ArcBentAxis,
        ArcEndWithBent
    }

    /// <summary>
    /// Wrappers carry the live geometry being edited. Each paired SegmentState keeps the old values
    /// used by Save, Rollback and the change commands.
    /// </summary>
    protected SegmentWrapper? previousSegmentWrapper;
    protected SegmentState previousSegmentState;
    protected SegmentWrapper targetSegmentWrapper;
    protected SegmentState targetSegmentState;
    protected SegmentWrapper secondSegmentWrapper;
    protected SegmentState secondSegmentState;
    protected SegmentWrapper? nextSegmentWrapper;
    protected SegmentState nextSegmentState;
    protected Point vertexPoint;
    /// <summary>
    /// Computed on the first EditSegments call, then reused for the rest of the drag. Cancel clears
    /// them so the next drag recomputes them.
    /// </summary>
    private Vector? previousArcSegmentEpsilonShift;
    private Vector? secondArcSegmentEpsilonShift;
    protected abstract Point TargetEdgeMiddlePoint { get; }

    protected abstract void EditEdge(Point edgeStartPoint, Point edgeEndPoint);

    /// <summary>
    /// Set by each EditSegments call when an edge collapses, then read by Commit to choose between
    /// removing and changing a segment.
    /// </summary>
    private bool IsTargetEdgeShouldBeRemoved { get; set; }
    private bool IsSecondEdgeShouldBeRemoved { get; set; }
    private bool IsNextEdgeShouldBeRemoved { get; set; }
    private bool IsPreviousEdgeShouldBeRemoved { get; set; }

    /// <summary>
    /// Previous and next segments may be null, yet each still gets a state and a wrapper.
    /// </summary>
    protected MoveEdgeEditorBase(DrawingPolySegment? previousSegment, DrawingPolySegment targetSegment, DrawingPolySegment secondSegment,
        DrawingPolySegment? nextSegment)
    {
        previousSegmentState = new SegmentState(previousSegment);
        targetSegmentState = new SegmentState(targetSegment);
        secondSegmentState = new SegmentState(secondSegment);
        nextSegmentState = new SegmentState(nextSegment);
        previousSegmentWrapper = new SegmentWrapper(previousSegmentState.Segment);
        targetSegmentWrapper = new SegmentWrapper(targetSegmentState.Segment);
        secondSegmentWrapper = new SegmentWrapper(secondSegmentState.Segment);
        nextSegmentWrapper = new SegmentWrapper(nextSegmentState.Segment);
    }


    /// <summary>
    /// Example: a middle point of (10,0) and a cursor at (10,5) give (0,5). With axis (0,1), the
    /// dot product in EditSegments yields an offset of 5.
    /// </summary>
    protected Vector DetermineShift(Point cursorPoint)
    {
        return cursorPoint - TargetEdgeMiddlePoint;
    }

    /// <summary>
    /// Finds where the two adjoining edges meet, which is the point the moved edge shrinks to.
    /// Mixed line and arc pairs use a line–circle intersection. When both are lines it uses a line
    /// intersection. Two arcs use their full circles, taken from the old segment values. It returns
    /// null when nothing intersects.
    /// </summary>
    private Point? CalculateVertexPoint()
    {
        if (previousSegmentWrapper.IsArc && secondSegmentWrapper.IsLine)
        {
            return GetLineArcIntersection(previousSegmentWrapper, secondSegmentWrapper.SegmentPoint, nextSegmentWrapper.SegmentPoint);
        }

        if (previousSegmentWrapper.IsLine && secondSegmentWrapper.IsArc)
        {
            return GetLineArcIntersection(secondSegmentWrapper, targetSegmentWrapper.SegmentPoint, previousSegmentWrapper.SegmentPoint);
        }

        if (previousSegmentWrapper.IsLine || secondSegmentWrapper.IsLine)
        {
            return MathService.GetLinesIntersectionPoint(previousSegmentWrapper.SegmentPoint, targetSegmentWrapper.SegmentPoint,
                secondSegmentWrapper.SegmentPoint, nextSegmentWrapper.SegmentPoint);
        }

        var prevSegmentClone = previousSegmentState.CloneOldSegment();
        var nextSegmentClone = secondSegmentState.CloneOldSegment();
        var intersectionPoints = ArcGeometryHelper.GetCirclesIntersectionPoints(prevSegmentClone.Center, prevSegmentClone.Radius,
            nextSegmentClone.Center, nextSegmentClone.Radius);

        if (intersectionPoints == null)
        {
            return null;
        }

        if (intersectionPoints.Length == 1)
        {
            return intersectionPoints[0];
        }

        var point1 = intersectionPoints[0];
        var point2 = intersectionPoints[1];

        // With two circle crossings, the one nearer the old target point wins. Example: with old
        // point (0,0) and crossings (1,0) and (5,0), it returns (1,0).
        return (targetSegmentState.OldSegmentPoint - point1).LengthSquared < (targetSegmentState.OldSegmentPoint - point2).LengthSquared
            ? point1
            : point2;
    }    
    
    /// <summary>
    /// Returns allowed offsets along the axis, measured from zeroPoint: Item1 for the previous side
    /// and Item2 for the second side.
    /// </summary>
    private Tuple<Bounds, Bounds> DetermineMovingBounds(Vector axis, Point zeroPoint)
    {
        var middlePoint = targetSegmentState.OldSegmentPoint.GetMiddlePoint(secondSegmentState.OldSegmentPoint);
        var vertexBounds = Bounds.Unrestricted;
        var vertexPointLocal = CalculateVertexPoint();
        if (vertexPointLocal != null)
        {
            // If the vertex lies on the positive side of the old edge middle, its coordinate
            // becomes an upper limit, otherwise a lower one. The edge can then move toward the
            // vertex but not past it.
            bool isAfterFirstOld = vertexPointLocal.Value.ProjectionOnAxis(axis, middlePoint) >= 0;
            double oldCoord = vertexPointLocal.Value.ProjectionOnAxis(axis, zeroPoint);
            vertexBounds = isAfterFirstOld 
                ? Bounds.CreateByMax(oldCoord) 
                : Bounds.CreateByMin(oldCoord);
        }

        // The far points of the adjoining edges limit movement in the same way: the previous
        // segment's point and the next segment's point.
        var isPreviousAfterMiddle = previousSegmentState.OldSegmentPoint.ProjectionOnAxis(axis, middlePoint) >= 0;
        var isSecondAfterMiddle = nextSegmentState.OldSegmentPoint.ProjectionOnAxis(axis, middlePoint) >= 0;
        var prevSegmentCoordinate = previousSegmentWrapper.SegmentPoint.ProjectionOnAxis(axis, zeroPoint);
        var nextSegmentCoordinate = nextSegmentWrapper.SegmentPoint.ProjectionOnAxis(axis, zeroPoint);

        var prevBounds = isPreviousAfterMiddle
            ? Bounds.CreateByMax(prevSegmentCoordinate)
            : Bounds.CreateByMin(prevSegmentCoordinate);
        var nextBounds = isSecondAfterMiddle
            ? Bounds.CreateByMax(nextSegmentCoordinate)
            : Bounds.CreateByMin(nextSegmentCoordinate);

        // For two arcs, if either arc's stretch from the vertex to its shared end crosses the axis
        // diameter, the vertex limit is dropped.
        if (previousSegmentWrapper.IsArc && secondSegmentWrapper.IsArc && vertexPointLocal != null)
        {
            var bentPrevOld = BendTest(previousSegmentWrapper, axis, vertexPointLocal.Value, previousSegmentWrapper.ArcEndPoint);
            var bentNextOld = BendTest(secondSegmentWrapper, axis, vertexPointLocal.Value, secondSegmentWrapper.ArcStartPoint);

            if (bentPrevOld == BentTestResults.ArcBentAxis || bentNextOld == BentTestResults.ArcBentAxis)
            {
                vertexBounds = Bounds.Unrestricted;
            }
        }

        prevBounds = DetermineNeighborSegmentBounds(previousSegmentWrapper, prevBounds,axis, zeroPoint, vertexPointLocal, vertexBounds, false);
        nextBounds = DetermineNeighborSegmentBounds(secondSegmentWrapper, nextBounds, axis, zeroPoint, vertexPointLocal, vertexBounds, true);

        // For two lines, both sides are additionally capped by the vertex limit.
        if (previousSegmentWrapper.IsLine && secondSegmentWrapper.IsLine)
        {
            prevBounds = prevBounds.Intersect(vertexBounds);
            nextBounds = nextBounds.Intersect(vertexBounds);
        }

        return Tuple.Create(prevBounds, nextBounds);
    }

    /// <summary>
    /// Lines keep their bounds. For an arc, the circle's extent along the axis applies. It is
    /// intersected with the existing bounds when the arc's own ends do not cross the axis diameter,
    /// and replaces them otherwise. The vertex limit is then added unless the stretch from vertex
    /// to shared end crosses that diameter. isStartPointShared is true for the second segment,
    /// whose start touches the edge.
    /// </summary>
    private Bounds DetermineNeighborSegmentBounds(SegmentWrapper segment, Bounds segmentBounds, Vector axis, Point zeroPoint, Point? intersectionPoint,
        Bounds vertexBounds, bool isStartPointShared)
    {
        if (!segment.IsArc)
        {
            return segmentBounds;
        }
             
        var prevArcCoordinates = GetArcBounds(segment, axis, zeroPoint);
        if (!prevArcCoordinates.IsEmpty)
        {
            segmentBounds = BendTest(segment, axis, segment.ArcStartPoint, segment.ArcEndPoint) == BentTestResults.ArcNotBentAxis
                ? segmentBounds.Intersect(prevArcCoordinates)
                : prevArcCoordinates;
        }

        var commonArcPoint = isStartPointShared ? segment.ArcStartPoint : segment.ArcEndPoint;

        if (intersectionPoint != null
            && BendTest(segment, axis, intersectionPoint.Value, commonArcPoint) != BentTestResults.ArcBentAxis)
        {
            segmentBounds = segmentBounds.Intersect(vertexBounds);
        }

        return segmentBounds;
    }


    /// <summary>
    /// The edge direction comes from the current points, falling back to the old points when
    /// degenerate. zeroPoint is the current edge middle. The clamped offset moves that middle along
    /// the normalized left normal.
    /// </summary>
    public void EditSegments(Point cursorPoint)
    {
        if (previousArcSegmentEpsilonShift == null)
        {
            var newEdge = secondSegmentState.OldSegmentPoint - targetSegmentState.OldSegmentPoint;
            previousArcSegmentEpsilonShift = CalcEpsilonShift(previousSegmentWrapper, targetSegmentWrapper.SegmentPoint, -newEdge);
            secondArcSegmentEpsilonShift = CalcEpsilonShift(secondSegmentWrapper, secondSegmentWrapper.SegmentPoint, newEdge);
        }

        var edge = GetEdge(targetSegmentState, secondSegmentState);
        var shift = DetermineShift(cursorPoint);
        var axis = edge.OrthogonalLeft();
        axis.Normalize();
        var zeroPoint = targetSegmentWrapper.SegmentPoint.GetMiddlePoint(secondSegmentWrapper.SegmentPoint);
        var bounds = DetermineMovingBounds(axis, zeroPoint);
        var edgeBounds = bounds.Item1.Intersect(bounds.Item2);
        // `shift * axis` is a dot product. Example: shift (3,5) with axis (0,1) gives 5. An upper
        // bound of 2 clamps it to 2, so edgePointShifted = zeroPoint + (0,2).
        var offset = edgeBounds.Restrict(shift * axis);
        var edgePointShifted = zeroPoint + axis * offset;
        var firstPoint = EditPreviousSegment(edgePointShifted, -edge, targetSegmentWrapper.SegmentPoint);
        var secondPoint = EditSecondSegment(edgePointShifted, edge, secondSegmentWrapper.SegmentPoint);

        EditEdge(firstPoint, secondPoint);

        // A neighboring edge collapses when the new endpoint lands within 1e-08 of that neighbor's
        // far point. The target edge collapses when its two ends meet.
        IsPreviousEdgeShouldBeRemoved = !firstPoint.HasDistance(previousSegmentState.OldSegmentPoint, 1e-08);
        IsSecondEdgeShouldBeRemoved = !secondPoint.HasDistance(nextSegmentState.OldSegmentPoint, 1e-08);
        IsTargetEdgeShouldBeRemoved = !firstPoint.HasDistance(secondPoint, 1e-08);
        Save();
    }

    /// <summary>
    /// Lines need no shift. For arcs it returns a 0.0001 step along the unit edge direction. The
    /// sign comes from the dot product of (start − center) with that direction, falling back to the
    /// arc middle point when the two are perpendicular. Example: edge (1,0) and start − center =
    /// (−2,1) give (−0.0001, 0).
    /// </summary>
    private Vector CalcEpsilonShift(SegmentWrapper segment, Point startPoint, Vector edge)
    {
        if (segment.IsLine)
        {
            return new Vector(0, 0);
        }
               
        var edgeVector = edge;
        edgeVector.Normalize();
               
        var startVector = startPoint - segment.ArcCenter;

        int direct = Math.Sign(startVector * edgeVector);

        if (direct == 0)
        {
            var middleVector = segment.ArcMiddlePoint - segment.ArcCenter;
            direct = Math.Sign(middleVector * edgeVector);
        }

        return direct * 0.0001 * edgeVector;
    }

    /// <summary>
    /// Called with the edge negated, so pointPrev is the shifted position of the target point. The
    /// shifted edge line is intersected with the previous arc's circle, or with the line through
    /// the previous point and the old target point. If there is no intersection, the current target
    /// point is kept. Only an arc is modified here, by rotating its end onto the result.
    /// </summary>
    private Point EditPreviousSegment(Point edgePointShifted, Vector edge, Point edgePoint)
    {
        var pointPrev = edgePointShifted + (0.5 * edge);
               
        Point? intersection;
        if (previousSegmentWrapper.IsArc)
        {
            pointPrev += previousArcSegmentEpsilonShift.Value;
            intersection = GetLineArcIntersection(previousSegmentWrapper, pointPrev, edgePointShifted);
        }
        else
        {
            intersection = MathService.GetLinesIntersectionPoint(previousSegmentWrapper.SegmentPoint, targetSegmentState.OldSegmentPoint,
                edgePointShifted, pointPrev);
        }

        if (intersection != null)
        {
            edgePoint = intersection.Value;
        }


        if (!previousSegmentWrapper.IsArc)
        {
            return edgePoint;
        }

        previousSegmentWrapper.RotateEndPointTo(edgePoint);
        previousSegmentWrapper.UpdateTargetArc();

        return edgePoint;
    }

    /// <summary>
    /// Mirrors EditPreviousSegment on the other side. Here the edge end is the second segment's own
    /// point, so a line segment takes the point directly, while an arc rotates its start onto it.
    /// </summary>
    private Point EditSecondSegment(Point edgePointShifted, Vector edge, Point edgePoint)
    {
        var pointNext = edgePointShifted + 0.5 * edge;
        Point? intersectionPointSecond;
        if (secondSegmentWrapper.IsArc)
        {
            pointNext += secondArcSegmentEpsilonShift.Value;
            intersectionPointSecond = GetLineArcIntersection(secondSegmentWrapper, pointNext, edgePointShifted);
        }
        else
        {
            intersectionPointSecond = MathService.GetLinesIntersectionPoint(secondSegmentState.OldSegmentPoint, nextSegmentState.OldSegmentPoint,
                edgePointShifted, pointNext);
        }

        if (intersectionPointSecond != null)
        {
            edgePoint = intersectionPointSecond.Value;
        }

        if (secondSegmentWrapper.IsLine)
        {
            secondSegmentWrapper.SegmentPoint = edgePoint;
        }
        else
        {
            secondSegmentWrapper.RotateStartPointTo(edgePoint);
            secondSegmentWrapper.UpdateTargetArc();
        }

        return edgePoint;
    }

    /// <summary>
    /// The line runs through lineStart toward lineEnd and is intersected with the full circle. With
    /// two hits, the one nearer lineStart wins.
    /// </summary>
    private Point? GetLineArcIntersection(SegmentWrapper arcSegment, Point lineStart, Point lineEnd)
    {
        var lineVector = lineEnd - lineStart;
        var intersections = ArcGeometryHelper.GetCircleAndLineIntersectionPoints(arcSegment.ArcCenter, arcSegment.Radius, lineStart, lineVector);

        if (intersections == null || intersections.Length == 0)
        {
            return null;
        }

        if (intersections.Length == 1)
        {
            return intersections[0];
        }

        return (intersections[0] - lineStart).LengthSquared < (intersections[1] - lineStart).LengthSquared ? intersections[0] : intersections[1];
    }    
    
    /// <summary>
    /// The two test points are the ends of the diameter parallel to the axis. The chord from
    /// secondPoint to firstPoint is tested against it, and a zero intersection count means the
    /// chord does not cross.
    /// </summary>
    private BentTestResults BendTest(SegmentWrapper segment, Vector axis, Point firstPoint, Point secondPoint)
    {
        var firstArcPointOld = segment.ArcCenter + axis * segment.Radius;
        var secondArcPointOld = segment.ArcCenter - axis * segment.Radius;
        
        if (!firstPoint.HasDistance(firstArcPointOld, 1e-08) || !firstPoint.HasDistance(secondArcPointOld, 1e-08))
        {
            return BentTestResults.ArcEndWithBent;
        }

        var intersectionPoints = new[] { new Point(0, 0), new Point(0, 0) };
        var edgeTuple = Tuple.Create(secondPoint, firstPoint);
        var intersectionPoint =
            MathService.GetLineSegmentIntersectionPoint(Tuple.Create(firstArcPointOld, secondArcPointOld), edgeTuple, intersectionPoints, 1e-08);

        return 0 == intersectionPoint ? BentTestResults.ArcNotBentAxis : BentTestResults.ArcBentAxis;
    }

    /// <summary>
    /// A radius that is NaN, infinite or zero gives empty bounds. Otherwise the circle spans center
    /// ± radius along the axis. Example: a center projecting to 3 with radius 2 gives 1 to 5.
    /// </summary>
    private Bounds GetArcBounds(SegmentWrapper segment, Vector axis, Point zeroPoint)
    {
        if (double.IsNaN(segment.Radius) || double.IsInfinity(segment.Radius) || segment.Radius == 0)
        {
            return Bounds.Empty;
        }
        
        var centerCoordinate = segment.ArcCenter.ProjectionOnAxis(axis, zeroPoint);
        return Bounds.CreateByValues(centerCoordinate + segment.Radius, centerCoordinate - segment.Radius);
    }


    /// <summary>
    /// When the current points coincide within 1e-08 (squared length) or the length is NaN, the old
    /// points give the edge direction instead.
    /// </summary>
    private Vector GetEdge(SegmentState firstSegment, SegmentState secondSegment)
    {
        var edge = secondSegment.Segment.Point - firstSegment.Segment.Point;

        if (Math.Abs(edge.LengthSquared) < 1e-08 || double.IsNaN(edge.LengthSquared))
        {
            edge = secondSegment.OldSegmentPoint - firstSegment.OldSegmentPoint;
        }

        return edge;
    }    
    
    protected void Save()
    {
        secondSegmentState.Save();
        targetSegmentState.Save();
        previousSegmentState.Save();
        nextSegmentState.Save();
    }

    /// <summary>
    /// The outline must keep at least 3 nodes. Example: 4 nodes with 2 collapsed edges leave 2, so
    /// everything is rolled back and no command runs.
    /// </summary>
    public void Commit(ICommandsService service, RegionDocumentItem region)
    {
        var modifyingPolysegmentsCount = Convert.ToInt32(IsTargetEdgeShouldBeRemoved)
                                         + Convert.ToInt32(IsSecondEdgeShouldBeRemoved)
                                         + Convert.ToInt32(IsPreviousEdgeShouldBeRemoved)
                                         + Convert.ToInt32(IsNextEdgeShouldBeRemoved);

        if (region.NodesCount - modifyingPolysegmentsCount < 3) //polygon should have at least 3 segments to be closed
        {
            Cancel();
            return;
        }

        CommitSegment(service, region, secondSegmentState, IsSecondEdgeShouldBeRemoved);
        CommitSegment(service, region, targetSegmentState, IsTargetEdgeShouldBeRemoved);
        CommitSegment(service, region, previousSegmentState, IsPreviousEdgeShouldBeRemoved);
        CommitSegment(service, region, nextSegmentState, IsNextEdgeShouldBeRemoved);
    }
    
    private void CommitSegment(ICommandsService service, RegionDocumentItem region, SegmentState segment, bool removeEdge)
    {
        // A removed segment is first rolled back, so the remove command receives its old values.
        // Any other segment is committed through a change command built from its state.
        if (removeEdge)
        {
            segment.Rollback();
            service.Execute(new RemoveSegmentCommand(region, segment.Segment));
        }
        else
        {
            service.Execute(new ChangeSegmentCommand(region, segment));
        }
    }

    /// <summary>
    /// Clearing the epsilon shifts makes the next EditSegments recompute them from the restored
    /// geometry.
    /// </summary>
    public void Cancel()
    {
        secondSegmentState.Rollback();
        targetSegmentState.Rollback();
        previousSegmentState.Rollback();
        nextSegmentState.Rollback();
        IsTargetEdgeShouldBeRemoved = false;
        IsNextEdgeShouldBeRemoved = false;
        IsPreviousEdgeShouldBeRemoved = false;
               
        previousArcSegmentEpsilonShift = null;
        secondArcSegmentEpsilonShift = null;
    }
           
}
