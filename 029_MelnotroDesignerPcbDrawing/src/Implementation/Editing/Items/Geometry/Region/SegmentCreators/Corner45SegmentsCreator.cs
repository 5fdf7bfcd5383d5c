/*
 * Two segment creators extend a region toward the cursor through a corner, whose point comes from
 * GetSegments45DegreeIntersectionPoint using StartPoint, the cursor and Inverted. The double
 * version puts a sharp line corner there and then ends at the cursor. The triple version rounds
 * that corner with an arc: the second segment ends where the arc begins, and the third segment
 * ends at the cursor.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators
{
    internal class Corner45ArcSegmentsCreator : TripleSegmentsCreatorBase
    {
        public Corner45ArcSegmentsCreator(RegionDocumentItem target) : base(target){}
        public override void EditSegments(Point point)
        {
            // relocatedPoint is the sharp corner that the arc is fitted into.
            Point relocatedPoint = this.StartPoint.GetSegments45DegreeIntersectionPoint(point,this.Inverted);
            // The kind is set to Arc on every call, so the middle segment is an arc whatever kind
            // it had before.
            this.ArcSegment.Kind = PolySegmentKind.Arc;
		    Point arcStartPoint;
            double radius = Helper.Max(this.ArcSegment.Radius,this.CustomArcRadius);
		    // The arc's start point comes back through the out parameter. It becomes the end of
		    // the second segment, so the straight run meets the arc.
		    this.ArcSegment.EditAsCornerArc(this.StartPoint, relocatedPoint, point, radius, out arcStartPoint);
		    this.SecondSegment.Point = arcStartPoint;
            this.ThirdSegment.Point = point;
        }
    }
    internal class Corner45SegmentsCreator : DoubleSegmentsCreatorBase
    {
        public Corner45SegmentsCreator(RegionDocumentItem target) : base(target){}
        public override void EditSegments(Point point)
        {
            this.FirstSegment.Point = this.StartPoint.GetSegments45DegreeIntersectionPoint(point,this.Inverted);
            this.SecondSegment.Point = point;
        }
    }
}
