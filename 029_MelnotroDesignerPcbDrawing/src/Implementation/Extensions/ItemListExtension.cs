/*
 * Computes one reference point for a set of control points, either from renderers or from raw
 * data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
	public static class ItemListExtension
	{
		/// <summary>
		/// Collects the locations of all renderers' control points and reduces them through
		/// GetBoundingBox and GetRectangleCenter.
		/// </summary>
		public static Point GetControlPointsCenter(this IEnumerable<IDrawingItemRenderer> items)
		{
			List<Point> points = new List<Point>();
			foreach (var item in items)
			{
				points.AddRange(item.ControlPoints.Select(controlPoint => controlPoint.Location));
			}
			return points.GetBoundingBox().GetRectangleCenter();
		}
		
		public static Point GetControlPointsCenter(this IEnumerable<ControlPointData> items)
		{
			List<Point> points = new List<Point>();
			points.AddRange(items.Select(controlPoint => controlPoint.Location));
			return points.GetBoundingBox().GetRectangleCenter();
		}
	}
}
