/*
 * Segment removal for a region is exported through MEF by a factory that wraps the given region.
 * RemoveLastSegment finds the index of LastSegment and asks the region for the segment before that
 * index. It removes that earlier segment, not LastSegment itself.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentRemover
{
    internal class SegmentRemover : ISegmentsRemover
    {
        private readonly RegionDocumentItem targetRegion;
        public SegmentRemover(RegionDocumentItem target)
        {
            this.targetRegion = target;
        }
        public void RemoveLastSegment()
        {
            this.targetRegion.RemoveSegment(
                this.targetRegion.GetPreviousSegmentForIndex(
                    this.targetRegion.GetIndexBySegment(this.targetRegion.LastSegment)));
        }
    }

    [Export(typeof(ISegmentRemoverFactory))]
    public class SegmentRemoverFactory : ISegmentRemoverFactory
    {
        public ISegmentsRemover NewSegmentRemover(RegionDocumentItem target)
        {
            return new SegmentRemover(target);
        }
    }
}
