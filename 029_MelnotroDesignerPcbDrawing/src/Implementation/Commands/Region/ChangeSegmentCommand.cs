/*
 * Applies a recorded new shape to one segment of a region, and restores the segment's old shape on
 * rollback. Both copy into the same segment object and then notify the region that its segments
 * changed.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Region
{
    public class ChangeSegmentCommand : CommandBase
    {
        private readonly RegionDocumentItem region;
        private readonly DrawingPolySegment newState;
        private readonly DrawingPolySegment oldState;
        private readonly DrawingPolySegment targetSegment;

        /// <summary>
        /// The SegmentState supplies the segment itself and a clone of its earlier shape.
        /// </summary>
        public ChangeSegmentCommand(RegionDocumentItem region, SegmentState segmentState) 
            : this(region, segmentState.Segment, segmentState.CloneOldSegment())
        {
        }

        public ChangeSegmentCommand(RegionDocumentItem region, DrawingPolySegment changedSegment, DrawingPolySegment oldState)
            : base(region.Document)
        {
            this.region = region;
            this.targetSegment = changedSegment;

            // The new state is a clone taken at construction, so later edits to the segment do not
            // change what Execute applies.
            this.newState = (DrawingPolySegment)changedSegment.Clone();
            this.oldState = oldState;
        }

        public override void Execute()
        {
            this.newState.CopyTo(this.targetSegment);
            this.region.NotifySegmentsChanged();
        }

        public override void Rollback()
        {
            this.oldState.CopyTo(this.targetSegment);
            this.region.NotifySegmentsChanged();
        }
    }
}
