/*
 * Moves a whole region by copying a recorded new shape into each of its segments, and copies the
 * recorded old shapes back on rollback.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Region
{
    public class MoveRegionCommand : CommandBase
    {
        private readonly RegionDocumentItem region;
        private readonly DrawingPolySegment[] newStates;
        private readonly DrawingPolySegment[] oldStates;

        public MoveRegionCommand(RegionDocumentItem region, IEnumerable<SegmentState> segmentStates)
            : base(region.Document)
        {
            this.region = region;
            // segmentStates is enumerated twice, and both arrays are matched to the region's
            // segments by position. It must yield the segments in the region's order each time.
            this.newStates = segmentStates.Select(s => (DrawingPolySegment)s.Segment.Clone()).ToArray();
            this.oldStates = segmentStates.Select(s => s.CloneOldSegment()).ToArray();
        }

        public override void Execute()
        {
            UpdateSegments(this.newStates);
        }

        public override void Rollback()
        {
            UpdateSegments(this.oldStates);
        }

        private void UpdateSegments(DrawingPolySegment[] source)
        {
            // Element i of source goes into the i-th segment. Segments past source's length keep
            // their current shape.
            var segments = this.region.Segments.ToArray();

            for (int i = 0; i < source.Length; i++)
            {
                source[i].CopyTo(segments[i]);
            }

            this.region.NotifySegmentsChanged();
        }
    }
}
