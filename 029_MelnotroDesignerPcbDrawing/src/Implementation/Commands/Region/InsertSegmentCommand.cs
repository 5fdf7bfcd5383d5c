/*
 * Inserts a segment into a region after a given segment, and removes that same segment object on
 * rollback. The region is notified after each change.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Region
{
    public class InsertSegmentCommand : CommandBase
    {
        private readonly RegionDocumentItem region;
        private readonly DrawingPolySegment target;
        private readonly DrawingPolySegment insertAfter;

        public InsertSegmentCommand(RegionDocumentItem region, DrawingPolySegment target, DrawingPolySegment insertAfter) : 
            base(region.Document)
        {
            this.region = region;
            this.target = target;
            this.insertAfter = insertAfter;
        }

        public override void Execute()
        {
            this.region.InsertAfter(this.target, this.insertAfter);
            this.region.NotifySegmentsChanged();
        }

        public override void Rollback()
        {
            // Removal is by reference, so a redo reinserts the same object that the undo took out.
            this.region.RemoveSegment(this.target);
            this.region.NotifySegmentsChanged();
        }
    }
}
