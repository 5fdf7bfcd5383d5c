/*
 * Sets the sweep of a region segment's arc from a typed angle in degrees. EditAngle finds the
 * chord ends, which are a line's point and the second segment's point, or the current arc's ends.
 * It then derives a centre and a point on the circle and rebuilds the arc through the target
 * wrapper. An angle near zero turns the segment back into a line. Commit and Cancel work on
 * snapshots of both segments.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.PropertiesEditors;

public class ArcAngleEditor : IArcAngleEditor
{
	private readonly SegmentState targetSegmentState;

	private readonly SegmentState secondSegmentState;

	private readonly SegmentWrapper secondSegmentWrapper;

	private SegmentWrapper targetSegmentWrapper;

	public ArcAngleEditor(DrawingPolySegment targetSegment, DrawingPolySegment secondSegment)
	{
		targetSegmentState = new SegmentState(targetSegment);
		secondSegmentWrapper = new SegmentWrapper(secondSegment);
		secondSegmentState = new SegmentState(secondSegment);
	}

	public void EditAngle(double angle)
	{
		DrawingPolySegment segment = targetSegmentState.Segment;
		// The remainder keeps its sign: 370 becomes 10 and -370 becomes -10.
		angle %= 360.0;
		if (targetSegmentWrapper == null)
		{
			targetSegmentWrapper = new SegmentWrapper(targetSegmentState.Segment);
		}
		if (Math.Abs(angle) < 0.0001)
		{
			targetSegmentWrapper?.MakeLine();
			return;
		}
		bool rotateCCw;
		Point point;
		Point segment2EndPoint;
		if (segment.Kind == PolySegmentKind.Line)
		{
			segment.Angle1 = 0.0;
			segment.Angle2 = 0.0;
			segment.Radius = 0.0;
			segment.Center = segment.Point;
			targetSegmentWrapper.MakeArc();
			point = segment.Point;
			segment2EndPoint = secondSegmentWrapper.SegmentPoint;
		}
		else
		{
			point = targetSegmentWrapper.ArcStartPoint;
			segment2EndPoint = targetSegmentWrapper.ArcEndPoint;
		}
		// A half circle has its centre at the chord midpoint, where the general formula
		// degenerates, so it is handled separately below.
		if (Math.Abs(angle) != 180.0)
		{
			Point targetCenterPointByAngle = GetTargetCenterPointByAngle(point, segment2EndPoint, angle, out rotateCCw);
			double length = (point - targetCenterPointByAngle).Length;
			Vector vector = point.GetMiddlePoint(segment2EndPoint) - targetCenterPointByAngle;
			vector.Normalize();
			// For sweeps above 180 degrees the arc passes on the far side of the centre from the
			// chord, so the direction to the circle point is flipped.
			if (Math.Abs(angle) > 180.0)
			{
				vector = -vector;
			}
			Point pointOnSpecifiedCircle = targetCenterPointByAngle + vector * length;
			targetSegmentWrapper.InitArcByAllArcPoints(point, segment2EndPoint, targetCenterPointByAngle, pointOnSpecifiedCircle);
		}
		else
		{
			Point middlePoint = point.GetMiddlePoint(segment2EndPoint);
			Vector toStart = point - middlePoint;
			rotateCCw = angle > 0.0;
			Vector orthogonal = (rotateCCw ? toStart.OrthogonalRight() : toStart.OrthogonalLeft());
			Point pointOnSpecifiedCircle2 = middlePoint + orthogonal;
			targetSegmentWrapper.InitArcByAllArcPoints(point, segment2EndPoint, middlePoint, pointOnSpecifiedCircle2);
		}
		targetSegmentWrapper.UpdateTargetArc();
	}

	private static Point GetTargetCenterPointByAngle(Point arcStartPoint, Point arcEndPoint, double arcAngleDegree, out bool rotateCCw)
	{
		Point middlePoint = arcStartPoint.GetMiddlePoint(arcEndPoint);
		rotateCCw = arcAngleDegree > 0.0;
		if (Math.Abs(arcAngleDegree) < 0.0001)
		{
			return middlePoint;
		}
		Vector vector = middlePoint - arcStartPoint;
		Vector direction = vector;
		direction.Normalize();
		bool isReflexAngle = Math.Abs(arcAngleDegree) > 180.0;
		if (isReflexAngle)
		{
			arcAngleDegree = 360.0 - Math.Abs(arcAngleDegree);
		}
		// This is the angle between the chord and the line from the start to the centre; the
		// radius is half the chord divided by its cosine. For a chord of 10 and a 90 degree sweep
		// this gives 45 degrees and 5 / cos 45 ≈ 7.07.
		double degree = 90.0 - Math.Abs(arcAngleDegree) / 2.0;
		double radians = degree.ToRadians();
		double radius = vector.Length / Math.Cos(radians);
		if (radians == 0.0)
		{
			return middlePoint;
		}
		// Chooses which side of the chord the centre lies on. A sweep of 90 negates the rotation,
		// while 270, reduced to 90 above, does not, so the two centres mirror each other across
		// the chord.
		if (rotateCCw ^ isReflexAngle)
		{
			radians *= -1.0;
		}
		Vector offset = direction.RotateCounterClockwise(radians, radius);
		return arcStartPoint + offset;
	}

	public void Cancel()
	{
		targetSegmentWrapper = null;
		targetSegmentState.Rollback();
		secondSegmentState.Rollback();
	}

	public void Commit(ICommandsService service, RegionDocumentItem region)
	{
		service.Execute(new ChangeSegmentCommand(region, targetSegmentState));
		service.Execute(new ChangeSegmentCommand(region, secondSegmentState));
	}
}
