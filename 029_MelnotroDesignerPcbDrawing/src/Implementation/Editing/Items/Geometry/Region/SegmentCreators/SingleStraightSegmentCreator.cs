/*
 * Adds one line segment per click and moves its point with the cursor. Confirm keeps the segment
 * and Cancel removes it; both forget it, so EditSegments may only be called between
 * BeginAddSegments and one of them.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

public class SingleStraightSegmentCreator : ISegmentsCreator
{
    private readonly RegionDocumentItem targetRegion;

    private DrawingPolySegment targetSegment;

    public SingleStraightSegmentCreator(RegionDocumentItem target)
    {
        targetRegion = target;
    }

    public void BeginAddSegments(Point point)
    {
        _ = targetSegment;
        targetSegment = new DrawingPolySegment
        {
            Kind = PolySegmentKind.Line,
            Point = point
        };
        targetRegion.AddSegment(targetSegment);
    }

    public void EditSegments(Point point) => targetSegment.Point = point;

    public void Confirm() => Clear();

    public void Cancel()
    {
        targetRegion.RemoveSegment(targetSegment);
        Clear();
    }

    private void Clear() => targetSegment = null;
}
