/*
 * Cleans up design shapes once each before use. A shape already flagged as preprocessed comes back
 * unchanged. Otherwise polylines are rebuilt without edges of 200 units or less, and other shapes
 * pass through. Complex shapes also have every child run through the same step, with dropped
 * children removed. A null result means the shape has no usable geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.InventorAddIn;

[Export(typeof(IDesignShapeService))]
internal class DesignShapeService : IDesignShapeService
{
	/// <summary>
	/// Edges must be strictly longer than this, in the same units as the point coordinates.
	/// </summary>
	private const double MinStartEndDistance = 200.0;

	public GeometricShape? PreprocessShape(GeometricShape shape)
	{
		if (shape.Preprocessed)
		{
			return shape;
		}
		// Polylines come back as a new object, so the flag is set on that copy and not on the
		// input polyline.
		GeometricShape? validShape = ValidateShape(shape);
		if (validShape != null)
		{
			validShape.Preprocessed = true;
		}
		if (shape is ComplexShape complexShape)
		{
			// Recursion runs on the input complex shape, which for this shape type is the same
			// object ValidateShape returned.
			complexShape.Shapes = (from s in (from s in complexShape.Shapes
					select PreprocessShape(s)).Where((GeometricShape? s) => s != null).ToArray()
				select s).ToArray();
		}
		return validShape;
	}

	private GeometricShape? ValidateShape(GeometricShape source)
	{
		return source.ShapeType switch
		{
			GeometricShapeType.Arc => ValidArc(source as ArcShape), 
			GeometricShapeType.Polyline => ValidPolyline(source as PolylineShape, closed: false), 
			_ => source, 
		};
	}

	private ArcShape? ValidArc(ArcShape? source)
	{
		return source;
	}

	private PolylineShape? ValidPolyline(PolylineShape? polyline, bool closed)
	{
		// A polyline needs at least two points to form an edge.
		if (polyline.Points.Length < 2)
		{
			return null;
		}
		List<BoardPoint> points = new List<BoardPoint>();
		points.Add(polyline.Points[0]);
		int lastIndex = polyline.Points.Length - 1;
		int sourceIndex = 0;
		int destIndex = 0;
		while (sourceIndex < lastIndex)
		{
			int nextIndex = sourceIndex + 1;
			// Each source point is measured against the last kept point, not its source neighbour,
			// so runs of short steps collapse. For example, (0,0),(100,0),(300,0) keeps (0,0) and
			// then (300,0), because 300 > 200.
			if (CheckEdgeLength(points[destIndex], polyline.Points[nextIndex]))
			{
				points.Add(polyline.Points[nextIndex]);
				destIndex++;
			}
			else if (destIndex == 0)
			{
				FixFirstEdge(sourceIndex, destIndex, polyline.Points, points);
			}
			else if (nextIndex == lastIndex)
			{
				if (closed)
				{
					FixLastEdgeClosed(sourceIndex, destIndex, polyline.Points, points);
				}
				else
				{
					// When the final point is too close, the last kept point is replaced by the
					// final source point, so the polyline still ends at its original end.
					FixLastEdge(sourceIndex, destIndex, polyline.Points, points);
				}
			}
			else
			{
				FixEdge(sourceIndex, destIndex, polyline.Points, points);
			}
			sourceIndex++;
		}
		// All edges too short leave a single point, which has no edge either.
		if (points.Count < 2)
		{
			return null;
		}
		return new PolylineShape
		{
			Points = points.ToArray()
		};
	}

	private bool CheckEdgeLength(BoardPoint p0, BoardPoint p1)
	{
		double dx = p0.X - p1.X;
		double dy = p0.Y - p1.Y;
		// This is the Euclidean distance, so an edge of exactly 200 counts as too short.
		return Math.Sqrt(dx * dx + dy * dy) > MinStartEndDistance;
	}

	private void FixEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
	{
	}

	private void FixFirstEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
	{
	}

	private void FixLastEdge(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
	{
		dest[destIndex] = source[sourceIndex + 1];
	}

	private void FixLastEdgeClosed(int sourceIndex, int destIndex, BoardPoint[] source, List<BoardPoint> dest)
	{
		// Crosses the line of the last kept edge with the line of the first edge and moves both
		// ends to that point. Without an intersection, the last point falls back to the final
		// source point.
		if (GetIntersectionPoint(dest[destIndex - 1], dest[destIndex], dest[1], dest[0], out var ip))
		{
			dest[destIndex] = ip;
			dest[0] = ip;
		}
		else
		{
			dest[destIndex] = source[sourceIndex + 1];
		}
	}

	/// <summary>
	/// Solves the two-line intersection by Cramer's rule, with the second direction taken from v1_1
	/// to v1_0. For example, v0 (0,0)-&gt;(100,0) and v1 (200,100),(200,-100) give det 20000, t0 2,
	/// t1 0.5, so ip is (200,0).
	/// </summary>
	private bool GetIntersectionPoint(BoardPoint v0_0, BoardPoint v0_1, BoardPoint v1_0, BoardPoint v1_1, out BoardPoint ip)
	{
		ip = default(BoardPoint);
		double dx0 = v0_1.X - v0_0.X;
		double dy0 = v0_1.Y - v0_0.Y;
		double dx1 = v1_0.X - v1_1.X;
		double dy1 = v1_0.Y - v1_1.Y;
		double determinant = dx0 * dy1 - dx1 * dy0;
		// A near-zero determinant means the lines are nearly parallel, so no point is returned.
		if (Math.Abs(determinant) < 10.0)
		{
			return false;
		}
		double offsetX = v1_0.X - v0_0.X;
		double offsetY = v1_0.Y - v0_0.Y;
		double numerator0 = offsetX * dy1 - dx1 * offsetY;
		double numerator1 = dx0 * offsetY - offsetX * dy0;
		double t0 = numerator0 / determinant;
		double t1 = numerator1 / determinant;
		// Both parameters must be positive, so the crossing lies ahead of v0_0 and ahead of v1_0
		// toward v1_1.
		if (t0 <= 0.0 || t1 <= 0.0)
		{
			return false;
		}
		int x0 = v0_0.X + (int)(dx0 * t0);
		int x1 = v1_0.X - (int)(dx1 * t1);
		int y0 = v0_0.Y + (int)(dy0 * t0);
		int y1 = v1_0.Y - (int)(dy1 * t1);
		// Each coordinate comes from the line with the larger extent on that axis, which limits
		// integer truncation error.
		ip.X = ((Math.Abs(dx0) > Math.Abs(dx1)) ? x0 : x1);
		ip.Y = ((Math.Abs(dy0) > Math.Abs(dy1)) ? y0 : y1);
		return true;
	}
}
