/*
 * SimpleVertexEditor moves the vertex where a previous segment meets a target segment. A line
 * target takes the point as its own point, and an arc target moves its start. A previous arc moves
 * its end to the same point. VertexEditorsFactory is exported through MEF. Its simple editor
 * ignores the region and the next segment, and its other two methods build VertexToLineEditor or
 * VertexToArcEditor. Each segment is paired with a SegmentState, which supplies the arc fallback
 * during edits, the values for commit and the rollback on cancel.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors
{
    public class SimpleVertexEditor : IVertexEditor
    {
        private readonly SegmentWrapper previousSegment;
        private readonly SegmentWrapper targetSegment;

        private readonly SegmentState previousSegmentState;
        private readonly SegmentState targetSegmentState;

        public SimpleVertexEditor(DrawingPolySegment previousSegment,
            DrawingPolySegment targetSegment)
        {
            this.previousSegment = new SegmentWrapper(previousSegment);
            previousSegmentState = new SegmentState(previousSegment);
            this.targetSegment = new SegmentWrapper(targetSegment);
            targetSegmentState = new SegmentState(targetSegment);
        }

        public void EditSegments(Point point)
        {
            // The state is passed in so that an arc which has reached zero radius can reload
            // usable geometry before its start is moved.
            if (targetSegment.IsArc)
            {
                targetSegment.EditArcSegmentByStartPoint(point, targetSegmentState);
                UpdateSegment(targetSegment);
            }
            else
            {
                targetSegment.SegmentPoint = point;
            }

            // A previous segment that is a line is left unchanged here. Only an arc needs its end
            // point moved to the new vertex.
            if (previousSegment.IsArc)
            {
                previousSegment.EditArcSegmentByEndPoint(point, previousSegmentState);
                UpdateSegment(previousSegment);
            }

        }

        /// <summary>
        /// An arc whose start and end angles differ by an exact multiple of 360 is turned into a
        /// line; for example 30 and 30, or 30 and 390. Any other arc is written back to its
        /// segment.
        /// </summary>
        private void UpdateSegment(SegmentWrapper segment)
        {
            if (segment.IsArc &&
                Math.Abs(segment.ArcEndAngle - segment.ArcStartAngle) % 360 == 0)
            {
                segment.MakeLine();
                return;
            }
            segment.UpdateTargetArc();
        }

        /// <summary>
        /// Commands are issued for the target segment first and then for the previous segment.
        /// </summary>
        public void Commit(ICommandsService service, RegionDocumentItem region)
        {
            service.Execute(new ChangeSegmentCommand(region, targetSegmentState));
            service.Execute(new ChangeSegmentCommand(region, previousSegmentState));
        }

        /// <summary>
        /// Both segments return to their geometry at the time this editor was created.
        /// </summary>
        public void Cancel()
        {
            targetSegmentState.Rollback();
            previousSegmentState.Rollback();
        }
    }

    [Export(typeof(IVertexEditorsFactory))]
    public class VertexEditorsFactory : IVertexEditorsFactory
    {
        public IVertexEditor NewSimpleVertexEditor(RegionDocumentItem region,
            DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment,
            DrawingPolySegment nextSegment)
        {
            return new SimpleVertexEditor(previousSegment, vertexSegment);
        }

        public IVertexEditor NewVertexToLineEditor(RegionDocumentItem region,
            DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment,
            DrawingPolySegment nextSegment)
        {
            return new VertexToLineEditor(region, previousSegment, vertexSegment, nextSegment);
        }

        public IVertexEditor NewVertexToArcEditor(RegionDocumentItem region,
            DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment,
            DrawingPolySegment nextSegment)
        {
            return new VertexToArcEditor(region, previousSegment, vertexSegment, nextSegment);
        }
    }
}
