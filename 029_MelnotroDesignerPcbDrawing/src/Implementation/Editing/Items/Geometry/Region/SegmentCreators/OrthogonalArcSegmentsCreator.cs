/*
 * Draws a right-angle path from the start point to the cursor, with its corner rounded by the arc
 * segment; Inverted is passed on to the corner computation.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

internal class OrthogonalArcSegmentsCreator : TripleSegmentsCreatorBase
{
	public OrthogonalArcSegmentsCreator(RegionDocumentItem target)
		: base(target)
	{
	}

	public override void EditSegments(Point point)
	{
		Point segment90DegreeIntersectionPoint = StartPoint.GetSegment90DegreeIntersectionPoint(point, Inverted);
		// The radius never falls below CustomArcRadius, however small the arc's stored radius is.
		double radius = Math.Max(ArcSegment.Radius, CustomArcRadius);
		ArcSegment.EditAsCornerArc(StartPoint, segment90DegreeIntersectionPoint, point, radius, out var movedStartPoint);
		SecondSegment.Point = movedStartPoint;
		ThirdSegment.Point = point;
	}
}
