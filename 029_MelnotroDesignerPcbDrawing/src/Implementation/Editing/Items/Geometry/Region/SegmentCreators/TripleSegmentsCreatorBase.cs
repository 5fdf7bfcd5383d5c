/*
 * Base for creators that add an arc and two line segments per click, appended in that order after
 * the region's last point. Subclasses position all three in EditSegments, which BeginAddSegments
 * also calls once before the segments are added. Confirm removes whichever pieces turn out
 * redundant, and Cancel removes all three.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.SegmentCreators;

internal abstract class TripleSegmentsCreatorBase : ISegmentsCreator, IInvertibleSegmentsCreator
{
	protected readonly RegionDocumentItem TargetRegion;

	public double CustomArcRadius { get; set; }

	public bool Inverted { get; set; }

	protected Point StartPoint { get; set; }

	protected DrawingPolySegment SecondSegment { get; set; }

	protected DrawingPolySegment ThirdSegment { get; set; }

	protected DrawingPolySegment ArcSegment { get; set; }

	protected TripleSegmentsCreatorBase(RegionDocumentItem target)
	{
		TargetRegion = target;
	}

	public void BeginAddSegments(Point point)
	{
		_ = ArcSegment;
		StartPoint = TargetRegion.LastSegment?.Point ?? point;
		CreateArcSegment(point);
		CreateSecondSegment(point);
		CreateThirdSegment(point);
		EditSegments(point);
		TargetRegion.AddSegment(ArcSegment);
		TargetRegion.AddSegment(SecondSegment);
		TargetRegion.AddSegment(ThirdSegment);
	}

	protected virtual void CreateArcSegment(Point point)
	{
		ArcSegment = new DrawingPolySegment
		{
			Kind = PolySegmentKind.Arc,
			Radius = 25.0
		};
		// Reset to 25 on every BeginAddSegments, so a custom radius must be set after that call;
		// Clear leaves it unchanged.
		CustomArcRadius = ArcSegment.Radius;
	}

	protected virtual void CreateSecondSegment(Point point)
	{
		SecondSegment = new DrawingPolySegment
		{
			Kind = PolySegmentKind.Line,
			Point = point
		};
	}

	protected virtual void CreateThirdSegment(Point point)
	{
		ThirdSegment = new DrawingPolySegment
		{
			Kind = PolySegmentKind.Line,
			Point = point
		};
	}

	public abstract void EditSegments(Point point);

	public void Confirm()
	{
		// A path that ends on the same horizontal or vertical line as the start needs no corner,
		// so only the third segment is kept. Otherwise a zero-length line, or an arc that ends on
		// the second point, is dropped.
		if (ThirdSegment.Point.X == StartPoint.X || ThirdSegment.Point.Y == StartPoint.Y)
		{
			TargetRegion.RemoveSegment(SecondSegment);
			TargetRegion.RemoveSegment(ArcSegment);
		}
		else if ((SecondSegment.Point - ThirdSegment.Point).LengthSquared == 0.0)
		{
			TargetRegion.RemoveSegment(SecondSegment);
		}
		else if ((ArcSegment.Point - SecondSegment.Point).LengthSquared == 0.0)
		{
			TargetRegion.RemoveSegment(ArcSegment);
		}
		Clear();
	}

	public void Cancel()
	{
		TargetRegion.RemoveSegment(ThirdSegment);
		TargetRegion.RemoveSegment(SecondSegment);
		TargetRegion.RemoveSegment(ArcSegment);
		Clear();
	}

	private void Clear()
	{
		Inverted = false;
		ArcSegment = null;
		SecondSegment = null;
		ThirdSegment = null;
	}
}
