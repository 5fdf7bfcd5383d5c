/*
 * Base for creators that add two line segments per click, a corner and an end point.
 * BeginAddSegments starts from the region's last point, or from the click when the region is
 * empty. It lets the subclass place both segments through EditSegments, then appends them. Confirm
 * drops the corner when it adds nothing.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

internal abstract class DoubleSegmentsCreatorBase : ISegmentsCreator, IInvertibleSegmentsCreator
{
	protected readonly RegionDocumentItem TargetRegion;

	public bool Inverted { get; set; }

	protected Point StartPoint { get; set; }

	protected DrawingPolySegment FirstSegment { get; set; }

	protected DrawingPolySegment SecondSegment { get; set; }

	protected DoubleSegmentsCreatorBase(RegionDocumentItem target)
	{
		TargetRegion = target;
	}

	public void BeginAddSegments(Point point)
	{
		_ = FirstSegment;
		StartPoint = TargetRegion.LastSegment?.Point ?? point;
		CreateFirstSegment(point);
		CreateSecondSegment(point);
		EditSegments(point);
		TargetRegion.AddSegment(FirstSegment);
		TargetRegion.AddSegment(SecondSegment);
	}

	protected virtual void CreateFirstSegment(Point point)
	{
		FirstSegment = new DrawingPolySegment
		{
			Kind = PolySegmentKind.Line,
			Point = point
		};
	}

	protected virtual void CreateSecondSegment(Point point)
	{
		SecondSegment = new DrawingPolySegment
		{
			Kind = PolySegmentKind.Line,
			Point = point
		};
	}

	public abstract void EditSegments(Point point);

	public void Confirm()
	{
		// With start (0,0) and end (10,0) the Y values match, so the corner segment is removed and
		// a single straight edge remains. A corner that coincides with the end is removed too.
		if (SecondSegment.Point.X == StartPoint.X || SecondSegment.Point.Y == StartPoint.Y || (SecondSegment.Point - FirstSegment.Point).LengthSquared == 0.0)
		{
			TargetRegion.RemoveSegment(FirstSegment);
		}
		Clear();
	}

	public void Cancel()
	{
		TargetRegion.RemoveSegment(FirstSegment);
		TargetRegion.RemoveSegment(SecondSegment);
		Clear();
	}

	private void Clear()
	{
		Inverted = false;
		FirstSegment = null;
		SecondSegment = null;
	}
}
