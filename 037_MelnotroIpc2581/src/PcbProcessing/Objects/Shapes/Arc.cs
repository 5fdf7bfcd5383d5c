/*
 * Represents a circular arc segment by its two endpoints, a center and a radius, and records its
 * drawing direction in IsClockwise. Arcs are built from PCB arc primitives through Parse and from
 * circles through the explicit conversion. The constructor that takes an angle sets the direction
 * by comparing a point computed from the start angle with the end point. Reverse swaps the
 * endpoints in the base class and flips the direction, which keeps the two consistent.
 */
using Melnotro.Ipc2581.Utilities;
using System;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Arc : SimpleNotClosedShape, ICircleBasedShape
	{
		private readonly BoardPoint centerPoint;
		private readonly InternalMeasure radius;

		#region Construction
		public Arc(BoardPoint basePoint, BoardPoint endPoint, BoardPoint centerPoint, InternalMeasure radius, InternalMeasure outlineWidth) : base(basePoint, endPoint, outlineWidth)
		{
			this.centerPoint = centerPoint;
			this.radius = radius;
			// Arcs built without a start angle, including those converted from circles, are
			// counterclockwise by default.
			IsClockwise = false;
		}

		public Arc(BoardPoint basePoint, BoardPoint endPoint, BoardPoint centerPoint, InternalMeasure radius, InternalMeasure outlineWidth, double startDrawingAngle) : this(basePoint, endPoint, centerPoint, radius, outlineWidth)
		{
			DefineClockwiseValue(startDrawingAngle);
		}

		public bool IsClockwise { get; private set; }

		public InternalMeasure Radius
		{
			get { return radius; }
		}
		#endregion

		#region ICircleBasedShape implementation
		public BoardPoint CenterPoint
		{
			get { return centerPoint; } 
		}
		#endregion

		#region ISimpleShape implementation
		/// <summary>
		/// The box covers the triangle formed by the base, center and end points, built as a
		/// zero-width closed polygon, so only those three points set its extremes.
		/// </summary>
		public override Rectangle BoundingBox
		{
			get
			{
				Polygon polygon = new Polygon
				{
					ContourSegments =
					{
						new Line(BasePoint, centerPoint, new InternalMeasure(0)),
						new Line(centerPoint, EndPoint, new InternalMeasure(0)),
						new Line(EndPoint, BasePoint, new InternalMeasure(0))
					}
				};

				return polygon.BoundingBox;
			}
		}
		#endregion

		#region Parsers
		public static Arc Parse(PCB.IPCB_Arc ipcbArc)
		{
			BoardPoint center = new BoardPoint(new InternalMeasure(ipcbArc.GetState_CenterX()), new InternalMeasure(ipcbArc.GetState_CenterY()));
			BoardPoint start = new BoardPoint(new InternalMeasure(ipcbArc.GetState_StartX()), new InternalMeasure(ipcbArc.GetState_StartY()));
			BoardPoint end = new BoardPoint(new InternalMeasure(ipcbArc.GetState_EndX()), new InternalMeasure(ipcbArc.GetState_EndY()));
			InternalMeasure radius = new InternalMeasure(ipcbArc.GetState_Radius());
			InternalMeasure width = new InternalMeasure(ipcbArc.GetState_LineWidth());
			double startAngle = ipcbArc.GetState_StartAngle();

			return new Arc(start, end, center, radius, width, startAngle);
		}
		#endregion

		/// <summary>
		/// The circle's base point becomes both the base and the end, giving an arc whose endpoints
		/// coincide.
		/// </summary>
		public static explicit operator Arc(Circle circle)
		{
			return new Arc(circle.BasePoint, circle.BasePoint, circle.CenterPoint,
				circle.Radius,
				circle.OutlineWidth);
		}

		public override void Reverse()
		{
			base.Reverse();
			IsClockwise = !IsClockwise;
		}

		/// <summary>
		/// Places a point on the circle at the start angle, converting degrees to radians, and
		/// marks the arc clockwise when that point is close to EndPoint, so the source's start
		/// angle falls at this arc's end rather than its base. Example: center (0,0), radius 100
		/// and angle 90 give (0,100) after the int casts, so an EndPoint near (0,100) makes
		/// IsClockwise true.
		/// </summary>
		private void DefineClockwiseValue(double startDrawingAngle)
		{
			InternalMeasure centerPointX = centerPoint.X;
			BoardPoint tmp = new BoardPoint(
				new InternalMeasure((int)(centerPointX.MelnotroInternalValue + radius.MelnotroInternalValue *
	Math.Cos(startDrawingAngle * Math.PI / 180.0))), new InternalMeasure(
	(int)(centerPoint.Y.MelnotroInternalValue + radius.MelnotroInternalValue *
	Math.Sin(startDrawingAngle * Math.PI / 180.0))));
			IsClockwise = tmp.IsCloseTo(EndPoint);
		}

		#region Misc functions
		public override bool Equals(object obj)
		{
			Arc other = obj as Arc;
			if (other == null)
			{
				return false;
			}
			if (base.Equals(obj))
			{
				// Once the base class check passes, equality also needs the same radius, center
				// and direction.
				return (radius.Equals(other.radius) && (centerPoint.Equals(other.centerPoint) && (IsClockwise ==
					other.IsClockwise)));
			}
			return false;
		}

		public override int GetHashCode()
		{
			// | binds looser than ^, so this is base | (center ^ radius). IsClockwise is not
			// included, so arcs that differ only in direction share a hash.
			return base.GetHashCode() | centerPoint.GetHashCode() ^ radius.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("{{\"basePoint\": {0}, \"endPoint\": {1}, \"centerPoint\": {2}, \"radius\": {3}, \"isClockwise\": {4}, \"outlineWidth\" {5}}}",
				BasePoint, EndPoint, centerPoint, radius, IsClockwise, OutlineWidth);
		}
		#endregion
	}
}
