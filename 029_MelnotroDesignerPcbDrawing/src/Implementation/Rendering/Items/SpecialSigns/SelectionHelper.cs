/*
 * Builds closed polyline selection indicators from a rectangle, optionally transformed, or from a
 * point sequence.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

#endregion

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
	public static class SelectionHelper
	{
		public static SelectionIndicatorPrimitive ToSelectionIndicator(this Rect rect, Func<Point, Point> transformation = null)
		{
			if (transformation == null)
			{
				return SelectionIndicatorPrimitive.CreatePolyline(rect);
			}
			// Each corner is transformed separately, so a rotation yields a rotated outline; the
			// top-left point is transformed once and reused to close the five-point polyline.
			var tl = transformation(rect.TopLeft);
			return new SelectionIndicatorPrimitive
			{
				Type = SelectionIndicatorPrimitiveType.Polyline,
				Points = new[]
				{
					tl,
					transformation(rect.TopRight),
					transformation(rect.BottomRight),
					transformation(rect.BottomLeft),
					tl,
				}
			};
		}
		public static SelectionIndicatorPrimitive ToSelectionIndicator(this IEnumerable<Point> points)
		{
			// The sequence is copied into an array, so a lazy source is enumerated only here.
			return new SelectionIndicatorPrimitive
			{
				Type = SelectionIndicatorPrimitiveType.Polyline, Points = points.ToArray(),
			};
		}
	}
}
