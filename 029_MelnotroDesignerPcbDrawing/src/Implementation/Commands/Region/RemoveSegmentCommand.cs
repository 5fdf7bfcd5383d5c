/*
 * Removes one segment from a region and, on rollback, puts it back after the segment that preceded
 * it. The region is notified after each change.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Region
{
    public class RemoveSegmentCommand : CommandBase
    {
        private readonly RegionDocumentItem region;
        private readonly DrawingPolySegment target;
        private readonly DrawingPolySegment previousSegment;

        public RemoveSegmentCommand(RegionDocumentItem region, DrawingPolySegment target) : 
            base(region.Document)
        {
            this.region = region;
            this.target = target;
            // The preceding segment is found at construction, so target must still be in the
            // region when the command is created.
            this.previousSegment = region.GetPreviousSegmentForIndex(region.GetIndexBySegment(target));
        }

        public override void Execute()
        {
            this.region.RemoveSegment(this.target);
            this.region.NotifySegmentsChanged();
        }

        public override void Rollback()
        {
            this.region.InsertAfter(this.target, this.previousSegment);
            this.region.NotifySegmentsChanged();
        }
    }
}
