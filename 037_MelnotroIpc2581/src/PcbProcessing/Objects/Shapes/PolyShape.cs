/*
 * Holds a shape as an ordered, mutable list of open segments (lines, arcs or nested polylines) and
 * derives its base point, width and bounding box from that list. The static parsers turn PCB
 * poly-segment lists and contours into segment chains through CollectSegments or DefineContour.
 * Polygon.TryParse then decides whether the chain closes, which yields a Polygon or a Polyline.
 * SimplestContourSegments flattens nested polylines, and SplitRoutesByOutlineWidth uses that flat
 * view to break a shape into runs of equal width.
 */
using PCB;
using System.Linq;
using System.Collections.Generic;
using Melnotro.Ipc2581.Utilities;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public abstract class PolyShape : IPolyShape
	{
		/// <summary>
		/// Null when there are no segments, as are FirstSegment and BasePoint.
		/// </summary>
		public INotClosedShape LastSegment
		{
			get { return contourSegments.Any() ? contourSegments.Last() : null; }
		}

		#region IPolyShape implementation
		public List<INotClosedShape> ContourSegments
		{
			get { return contourSegments; }
		}
		#endregion

		#region IShape implementation
		public BoardPoint BasePoint
		{
			get
			{
				var result = contourSegments.FirstOrDefault();
				return result == null ? null : result.BasePoint;
			}
		}

		/// <summary>
		/// The first segment's width stands for the whole shape; the width is zero when the shape
		/// is empty.
		/// </summary>
		public InternalMeasure OutlineWidth
		{
			get
			{
				InternalMeasure result = new InternalMeasure(0);
				if (contourSegments.Any())
				{
					result = contourSegments.First().OutlineWidth;
				}
				return result;
			}
		}
		#endregion

		public INotClosedShape FirstSegment
		{
			get { return contourSegments.Any() ? contourSegments.First() : null; }
		}

		/// <summary>
		/// Lazily flattens nested polylines depth first while keeping their order. Any other
		/// segment must be a SimpleNotClosedShape, or the cast throws.
		/// </summary>
		public IEnumerable<SimpleNotClosedShape> SimplestContourSegments
		{
			get
			{
				return contourSegments.SelectMany(e =>
				{
					Polyline polyline = e as Polyline;
					return polyline == null ? new List<SimpleNotClosedShape> { (SimpleNotClosedShape)e } 
						: polyline.SimplestContourSegments;
				});
			}
		}

		#region ISimpleShape implementation
		public Rectangle BoundingBox
		{
			get
			{
				// The extremes start at BasePoint, so a shape with no segments cannot produce a
				// box. They then widen to cover both endpoints of every flattened segment; arc
				// bulges between endpoints are not counted.
				BoardPoint basePoint = BasePoint;
				InternalMeasure MinX = basePoint.X;
				InternalMeasure minY = basePoint.Y;
				InternalMeasure maxX = basePoint.X;
				InternalMeasure maxY = basePoint.Y;
				foreach (SimpleNotClosedShape segment in SimplestContourSegments)
				{
					foreach (BoardPoint point in new[] { segment.BasePoint, segment.EndPoint })
					{
						if (point.X < MinX) MinX = point.X;
						if (point.Y < minY) minY = point.Y;

						if (point.X > maxX) maxX = point.X;
						if (point.Y > maxY) maxY = point.Y;
					}
				}

				return new Rectangle(MinX, minY, maxX, maxY, new InternalMeasure(0));
			}
		}
		#endregion

		#region Parsers
		/// <summary>
		/// CollectSegments wraps the last vertex back to the first. An empty list gives an empty
		/// Polyline, because an empty chain is not treated as closed.
		/// </summary>
		public static PolyShape Parse(List<PCB.PolySegment> ipcbPolysegment)
		{
			PolyShape result;
			Polyline tmpPoly = new Polyline();
			tmpPoly.CollectSegments(ipcbPolysegment);

			Polygon polygon;
			if (Polygon.TryParse(tmpPoly, out polygon))
			{
				result = polygon;
			}
			else
			{
				result = tmpPoly;
			}

			return result;
		}

		/// <summary>
		/// Builds only straight lines at zero width and returns null when the chain does not close,
		/// including for a contour with no points.
		/// </summary>
		public static Polygon Parse(PCB.IPCB_Contour ipcbContour)
		{
			Polygon resultContour;

			Polyline tmpPoly = new Polyline();
			tmpPoly.DefineContour(ipcbContour);
			if (!Polygon.TryParse(tmpPoly, out resultContour))
			{
				return null;
			}

			return resultContour;
		}

		/// <summary>
		/// Returns null when there are no contours; contours after index 0 are ignored.
		/// </summary>
		public static Polygon ParseFirstContour(PCB.IPCB_GeometricPolygon pcbGeometricPolygon)
		{
			int contoursCount = pcbGeometricPolygon.GetState_Count();
			if (contoursCount == 0)
			{
				return null;
			}

			PCB.IPCB_Contour contour = pcbGeometricPolygon.GetState_Contour(0);
			return Parse(contour);
		}
		#endregion

		#region Misc functions
		/// <summary>
		/// A single segment is returned as it is, without flattening. Otherwise consecutive flat
		/// segments whose widths compare equal are grouped. Starting at -1 makes the first segment
		/// open a run. Example: widths 10, 10, 20, 10 give a two-segment Polyline, then the 20
		/// segment, then the last 10 segment on its own, because only neighbouring segments are
		/// merged.
		/// </summary>
		public List<IShape> SplitRoutesByOutlineWidth()
		{
			List<IShape> result = new List<IShape>();
			if (!contourSegments.Any())
			{
				return result;
			}

			if (contourSegments.Count == 1)
			{
				result.Add(contourSegments.First());
				return result;
			}

			var srcSegment = SimplestContourSegments.ToList();

			Polyline tmpPolyline = null;
			InternalMeasure lastUsedOutlineWidth = new InternalMeasure(-1);
			foreach (var segment in srcSegment)
			{
				if (segment.OutlineWidth != lastUsedOutlineWidth)
				{
					if (tmpPolyline != null)
					{
						// A run of one segment comes back as that segment rather than as a
						// one-item Polyline.
						result.Add(DefineShapeType(tmpPolyline));
					}
					tmpPolyline = new Polyline();
					lastUsedOutlineWidth = segment.OutlineWidth;
				}

				tmpPolyline.contourSegments.Add(segment);
			}
			result.Add(DefineShapeType(tmpPolyline));

			return result;
		}

		/// <summary>
		/// Vertex i and vertex (i+1) mod count form segment i, so vertices A, B, C give A→B, B→C,
		/// C→A; an empty list adds nothing. Line vertices become zero-width lines. All other
		/// vertices become arcs using the vertex's center, radius and start angle.
		/// </summary>
		protected void CollectSegments(List<PCB.PolySegment> ipcbPolysegment)
		{
			int segmentsCount = ipcbPolysegment.Count;
			for (int i = 0; i < segmentsCount; i++)
			{
				PCB.PolySegment segment1 = ipcbPolysegment[i];
				PCB.PolySegment segment2 = ipcbPolysegment[(i + 1) % segmentsCount];

				BoardPoint basePoint = new BoardPoint(new InternalMeasure(segment1.Vx), new InternalMeasure(segment1.Vy));
				BoardPoint endPoint = new BoardPoint(new InternalMeasure(segment2.Vx), new InternalMeasure(segment2.Vy));
				SimpleNotClosedShape currentSegment;
				if (segment1.GetKind() == PCB.TPolySegmentType.ePolySegmentLine)
				{
					currentSegment = new Line(basePoint, endPoint, new InternalMeasure(0));
				}
				else
				{
					BoardPoint centerPoint = new BoardPoint(new InternalMeasure(segment1.Cx), new InternalMeasure(segment1.Cy));
					currentSegment = new Arc(basePoint, endPoint, centerPoint, new InternalMeasure(segment1.Radius),
						new InternalMeasure(0), segment1.Angle1);
				}

				contourSegments.Add(currentSegment);
			}
		}

		protected void DefineContour(PCB.IPCB_Contour ipcbContour)
		{
			int contourPointsCount = ipcbContour.GetState_Count();
			for (int i = 0; i < contourPointsCount; i++)
			{
				BoardPoint point = new BoardPoint(
					new InternalMeasure(ipcbContour.GetState_PointX(i)),
					new InternalMeasure(ipcbContour.GetState_PointY(i))
					);

				// Adding the count before the modulo keeps the index non-negative. The result
				// equals (i+1) mod count, which closes the last point back to the first.
				BoardPoint nextPoint = new BoardPoint(
					new InternalMeasure(ipcbContour.GetState_PointX((i + contourPointsCount + 1) % contourPointsCount)),
					new InternalMeasure(ipcbContour.GetState_PointY((i + contourPointsCount + 1) % contourPointsCount))
					);

				InternalMeasure lineWidth = new InternalMeasure(0);

				Line segment = new Line(point, nextPoint, lineWidth);
				contourSegments.Add(segment);
			}
		}

		private INotClosedShape DefineShapeType(Polyline source)
		{
			if (source.ContourSegments.Count == 1)
			{
				return source.ContourSegments[0];
			}

			return source;
		}

		/// <summary>
		/// The width, the segment count and an equivalence check of the segments must all agree;
		/// the concrete subclass is not compared here.
		/// </summary>
		public override bool Equals(object obj)
		{
			var polyShape = obj as PolyShape;
			if (polyShape == null)
			{
				return false;
			}

			if (OutlineWidth != polyShape.OutlineWidth)
			{
				return false;
			}

			if (contourSegments.Count != polyShape.contourSegments.Count)
			{
				return false;
			}

			CollectionsComparer<IShape> comparer = new CollectionsComparer<IShape>();
			if (!comparer.AreEquivalent(contourSegments, polyShape.contourSegments))
			{
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return contourSegments.GetSequenceHashCode();
		}

		public override string ToString()
		{
			string contourSegmentsString = string.Join(", ", contourSegments.Select(e => e.ToString()));
			return string.Format("{{\"baseSegment\": {0}, \"endSegment\": {1}, \"outlineWidth\": {2}, \"outlineItems\": [{3}]}}", 
				FirstSegment, LastSegment, OutlineWidth, contourSegmentsString);
		}
		#endregion

		/// <summary>
		/// Initialized with the object, so it is never null. ContourSegments hands out this same
		/// list, and callers change it directly.
		/// </summary>
		private readonly List<INotClosedShape> contourSegments = new List<INotClosedShape>();
	}
}
