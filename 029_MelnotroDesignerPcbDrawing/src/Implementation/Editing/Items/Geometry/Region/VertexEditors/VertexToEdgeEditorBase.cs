/*
 * Editors built on this base replace a region vertex with an edge between two new points. Those
 * points sit at equal distances from the vertex along its two neighboring directions, and the
 * distance is set by where the cursor falls on the corner's bisector. On the first valid move, a
 * clone of the vertex segment is inserted after it to carry the far end of the edge. Subclasses
 * shape the edge in EditEdge. Each valid move is saved, an invalid position restores the last
 * save, Commit issues commands, and Cancel removes the clone and rolls back.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors
{
    internal abstract class VertexToEdgeEditorBase : IVertexEditor
    {
        #region fields

        // Inject by constructor
        protected readonly RegionDocumentItem Region;

        // From previous segment
        protected SegmentWrapper previousSegmentWrapper;
        protected SegmentState previousSegmentState;
        // From vertex segment
        protected SegmentWrapper vertexSegmentWrapper;
        protected SegmentState vertexSegmentState;
        //Virtual segment
        protected SegmentWrapper secondSegmentWrapper;
        /// <summary>
        /// secondSegmentState stays null until the first valid EditSegments call. Restore, Commit
        /// and Cancel check for that. Save does not, because it runs only after the clone exists.
        /// </summary>
        protected SegmentState secondSegmentState;
        //Undone segment
        protected SegmentWrapper nextSegmentWrapper;
        protected SegmentState nextSegmentState;

        #endregion fields

        protected VertexToEdgeEditorBase(RegionDocumentItem region,
            DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment,
            DrawingPolySegment nextSegment)
        {
            this.Region = region;
            this.vertexSegmentWrapper = new SegmentWrapper(vertexSegment);
            this.previousSegmentWrapper = new SegmentWrapper(previousSegment);
            this.nextSegmentWrapper = new SegmentWrapper(nextSegment);
            previousSegmentState = new SegmentState(previousSegment);
            vertexSegmentState = new SegmentState(vertexSegment);
            nextSegmentState = new SegmentState(nextSegment);
        }
        
        public void EditSegments(Point cursorPoint)
        {
            // The vertex point comes from the original snapshot. Neither neighbor point is changed
            // here: ChangeArcAngleFromEnd leaves SegmentPoint alone, and only the inserted clone
            // moves on the next side. As a result, every call starts from the same corner.
            Point vertexPoint = this.vertexSegmentState.OldSegmentPoint;
            Vector toPreviousSegment = this.previousSegmentWrapper.SegmentPoint - vertexPoint;
            Vector toNextSegment = this.nextSegmentWrapper.SegmentPoint - vertexPoint;
            if(!TryCalculateNewEdgePoints(vertexPoint, cursorPoint, 
                   ref toPreviousSegment, ref toNextSegment))
            {
                // An invalid cursor position brings back the last valid edge instead of leaving a
                // partial edit.
                Restore();
                return;
            }
            // The clone is inserted only once, on the first valid move, and later moves reuse it.
            if (this.secondSegmentState == null)
            {
                this.secondSegmentState = new SegmentState((DrawingPolySegment)this.vertexSegmentState.Segment.Clone());
                this.Region.InsertAfter(this.secondSegmentState.Segment, this.vertexSegmentState.Segment);
                this.secondSegmentWrapper = new SegmentWrapper(this.secondSegmentState.Segment);
            }

            if (this.previousSegmentWrapper.IsArc)
            {
                // The coefficient is the fraction of the previous arc's chord that is cut off. A
                // chord of 10 with a new length of 4 gives (10 - 4) / 10 = 0.6. The edge then
                // starts at the arc's new end, not on the chord.
                double previousArcChordLength = (this.previousSegmentWrapper.SegmentPoint - vertexPoint).Length;
                double changeKoefficient = (previousArcChordLength - toPreviousSegment.Length) / previousArcChordLength;
                this.previousSegmentWrapper.ChangeArcAngleFromEnd(changeKoefficient);
                this.previousSegmentWrapper.UpdateTargetArc();
                toPreviousSegment = this.previousSegmentWrapper.ArcEndPoint - vertexPoint;
            }
            if (this.secondSegmentWrapper.IsArc)
            {
                // The next segment's chord is used because the clone runs from the vertex toward
                // the next segment's point. Moving the clone's start also moves its segment point.
                double nextArcChordLength = (this.nextSegmentWrapper.SegmentPoint - vertexPoint).Length;
                double changeKoefficient = (nextArcChordLength - toNextSegment.Length) / nextArcChordLength;
                this.secondSegmentWrapper.ChangeArcAngleFromStart(changeKoefficient);
                toNextSegment = this.secondSegmentWrapper.ArcStartPoint - vertexPoint;
                this.secondSegmentWrapper.UpdateTargetArc();
            }
            else 
            {
                // On a line, the clone's point is placed the new length along the direction from
                // the vertex toward the next segment.
                this.secondSegmentWrapper.SegmentPoint = vertexPoint + toNextSegment;
            }


            EditEdge(vertexPoint, toPreviousSegment, toNextSegment);
            Save();
        }

        protected abstract void EditEdge(Point vertexPoint, Vector toPreviousSegment, Vector toNextSegment);

        /// <summary>
        /// The bisector is the sum of the two unit vectors. The cursor is projected onto the line
        /// from the vertex toward edgeCenter. The distance to that projection, divided by the
        /// cosine of half the corner angle, gives the new length, capped at the shorter neighbor
        /// length. For a right-angle corner with legs of 10 and 6, a projection 2 from the vertex
        /// gives 2 / cos 45, about 2.83, for both edge points.
        /// </summary>
        protected virtual bool TryCalculateNewEdgePoints(Point vertexPoint, Point cursorPoint,
            ref Vector toFirstEdgePoint, ref Vector toSecondEdgePoint)
        {
            Vector toFirstPointOrt = toFirstEdgePoint;
            toFirstPointOrt.Normalize();
            Vector toSecondPointOrt = toSecondEdgePoint;
            toSecondPointOrt.Normalize();
            double newLength = Math.Min(toFirstEdgePoint.Length,toSecondEdgePoint.Length);
            Vector toCenterOfEdge = toFirstPointOrt + toSecondPointOrt;
            toCenterOfEdge.Normalize();
            double angleToEdge = Math.Abs(Vector.AngleBetween(toCenterOfEdge, toFirstPointOrt).ToRadians());
            Point edgeCenter = vertexPoint +
                                toCenterOfEdge * (toFirstPointOrt * newLength + toSecondPointOrt * newLength).Length/2;
            Point nearestPoint = GeometryHelper.NearestPointOnLine(cursorPoint, vertexPoint, edgeCenter);
            // A projection on the far side of the vertex from the edge center turns the angle to
            // about 180, so the move is rejected.
            if (Math.Abs(Vector.AngleBetween(vertexPoint - nearestPoint, vertexPoint - edgeCenter)) > 0.0001)
            {
                return false;
            }
            newLength = Math.Min(newLength, (vertexPoint - nearestPoint).Length / Math.Cos(angleToEdge));
            // A length near zero would produce an edge with no extent, so it is rejected.
            if (Math.Abs(newLength) < 0.0001)
            {
                return false;
            }
            toFirstEdgePoint = toFirstPointOrt * newLength;
            toSecondEdgePoint = toSecondPointOrt * newLength;
            return true;
        }
        
        protected void Save()
        {
            this.secondSegmentState.Save();
            this.vertexSegmentState.Save();
            this.previousSegmentState.Save();
            this.nextSegmentState.Save();

        }

        /// <summary>
        /// The null-conditional calls allow a restore before the clone exists, such as when the
        /// very first move is invalid.
        /// </summary>
        protected void Restore()
        {
            this.secondSegmentState?.Restore();
            this.vertexSegmentState?.Restore();
            this.previousSegmentState?.Restore();
            this.nextSegmentState?.Restore();
        }

        // Execute in commit
        public void Commit(ICommandsService service, RegionDocumentItem region)
        {
            // The clone is removed from the region directly and then added back through
            // InsertSegmentCommand after the vertex segment, so the insertion goes through the
            // command service.
            service.Execute(new ChangeSegmentCommand(region, vertexSegmentState));
            service.Execute(new ChangeSegmentCommand(region, previousSegmentState));
            service.Execute(new ChangeSegmentCommand(region, nextSegmentState));
            if (secondSegmentState != null)
            {
                this.Region.RemoveSegment(this.secondSegmentState.Segment);
                service.Execute(new InsertSegmentCommand(region, this.secondSegmentState.Segment, vertexSegmentState.Segment));
            }
        }

        // Only in cancel
        public void Cancel()
        {
            // Clearing the clone's fields means a later EditSegments call inserts a fresh clone.
            // The three original segments then return to their construction-time geometry.
            if (secondSegmentWrapper != null)
            {
                this.Region.RemoveSegment(this.secondSegmentState.Segment);
                this.secondSegmentWrapper = null;
                this.secondSegmentState = null;
            }
            this.vertexSegmentState.Rollback();
            this.previousSegmentState.Rollback();
            this.nextSegmentState.Rollback();
        }
    }
}
