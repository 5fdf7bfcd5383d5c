/*
 * Places the first segment at a right-angle corner between the start point and the cursor and the
 * second at the cursor, passing Inverted to the corner computation.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

internal class OrthogonalSegmentsCreator : DoubleSegmentsCreatorBase
{
	public OrthogonalSegmentsCreator(RegionDocumentItem target)
		: base(target)
	{
	}

	public override void EditSegments(Point point)
	{
		FirstSegment.Point = StartPoint.GetSegment90DegreeIntersectionPoint(point, Inverted);
		SecondSegment.Point = point;
	}
}
