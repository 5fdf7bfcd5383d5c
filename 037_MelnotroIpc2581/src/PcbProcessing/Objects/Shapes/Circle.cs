/*
 * Models a circle by its center and radius for use as a pad shape with a standard name, and builds
 * one from an Arc only when that arc reports itself closed.
 */
using System;
using Melnotro.Ipc2581.Utilities;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Circle : SimpleShape, ICircleBasedShape, IPadShape, IStandard
	{
		private readonly BoardPoint centerPoint;
		private readonly InternalMeasure radius;

		#region Construction
		public Circle(BoardPoint basePoint, BoardPoint centerPoint, InternalMeasure radius,
			InternalMeasure outlineWidth) : base(basePoint, outlineWidth)
		{
			this.radius = radius;
			this.centerPoint = centerPoint;
		}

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
		/// Spans the center plus and minus the radius on both axes with zero outline width, so the
		/// outline width does not enlarge the box.
		/// </summary>
		public override Rectangle BoundingBox
		{
			get
			{
				return new Rectangle(
					centerPoint.X - radius, centerPoint.Y - radius,
					centerPoint.X + radius, centerPoint.Y + radius,
					new InternalMeasure(0));
			}
		}
		#endregion

		#region IStandard implementation
		public string Name
		{
			// Encodes the diameter in internal units, so radius 500 gives "CIRCLE_1000".
			get { return "CIRCLE_" + radius.MelnotroInternalValue * 2; }
		}
		#endregion

		private static Circle Parse(Arc boardArc)
		{
			return new Circle(boardArc.BasePoint, boardArc.CenterPoint, boardArc.Radius, boardArc.OutlineWidth);
		}

		/// <summary>
		/// Returns false with a null circle for an arc that is not closed. Otherwise the circle
		/// keeps the arc's base point, center, radius and width.
		/// </summary>
		public static bool TryParse(Arc boardArc, out Circle boardCircle)
		{
			bool result = false;
			boardCircle = null;
			if (boardArc.GetIsClosed())
			{
				boardCircle = Parse(boardArc);
				result = true;
			}
			return result;
		}

		#region Misc functions
		public override bool Equals(object obj)
		{
			Circle localCircle = obj as Circle;
			if (localCircle == null)
			{
				return false;
			}
			return (base.Equals(localCircle) && (radius == localCircle.radius) &&
				centerPoint.Equals(localCircle.centerPoint));
		}

		public override int GetHashCode()
		{
			// << binds tighter than ^, so the center hash is shifted left by the radius hash
			// modulo 10 before it is XORed with the base hash.
			return base.GetHashCode() ^ centerPoint.GetHashCode() << (radius.GetHashCode() % 10);
		}

		public override string ToString()
		{
			return string.Format("{{\"basePoint\": {0}, \"centerPoint\": {1}, \"radius\": {2}, \"outlineWidth\" {3}}}",
				BasePoint, centerPoint, radius, OutlineWidth);
		}
		#endregion
	}
}
