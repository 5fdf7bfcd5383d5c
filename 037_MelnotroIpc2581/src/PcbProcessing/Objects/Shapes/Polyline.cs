/*
 * An open chain of segments that can be reversed or oriented to start at a given point, with the
 * closedness test that Polygon.TryParse relies on.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Polyline : PolyShape, INotClosedShape
	{
		#region INotClosedShape implementation
		/// <summary>
		/// Does nothing when basePoint is already the base, reverses when it is the end, and throws
		/// when it is neither.
		/// </summary>
		public void Align(BoardPoint basePoint)
		{
			if (BasePoint.Equals(basePoint))
			{
				return;
			}

			if (EndPoint.Equals(basePoint))
			{
				Reverse();
			}
			else
			{
				throw new System.Exception("True base point doesn't match neither Base point nor End point of polyline.");
			}
		}

		/// <summary>
		/// Reverses each segment in place and then their order, so A→B, B→C becomes C→B, B→A.
		/// ToList runs before Clear, so the list is fully read before it is emptied.
		/// </summary>
		public void Reverse()
		{
			var lines = ContourSegments
				.Select(e =>
				{
					e.Reverse();
					return e;
				})
				.Reverse()
				.ToList();

			ContourSegments.Clear();
			ContourSegments.AddRange(lines);
		}

		public BoardPoint EndPoint
		{
			get
			{
				var result = ContourSegments.LastOrDefault();
				return result == null ? null : result.EndPoint;
			}
		}
		#endregion

		/// <summary>
		/// The argument is only tested for emptiness; the points compared are this polyline's own
		/// first base and last end.
		/// </summary>
		public bool GetIsClosed(List<INotClosedShape> simpleShapesChain)
		{
			if (!simpleShapesChain.Any())
			{
				return false;
			}

			return BasePoint.Equals(EndPoint);
		}

		#region Misc functions
		public static Polyline Parse(PolyShape prototype)
		{
			Polyline polyline = new Polyline();
			polyline.ContourSegments.AddRange(prototype.ContourSegments);
			return polyline;
		}

		public override bool Equals(object obj)
		{
			Polyline other = obj as Polyline;
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
