/*
 * Describes a selection-indicator shape as a type with either points or an arc. CreatePolyline
 * builds the outline of a rectangle.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class SelectionIndicatorPrimitive
    {
        public SelectionIndicatorPrimitiveType Type { get; set; }
        public Point[] Points { get; set; }
        public SelectionIndicatorPrimitiveArc Arc { get; set; }

        /// <summary>
        /// Repeats the top-left corner at the end so the polyline closes: five points for four
        /// sides.
        /// </summary>
        public static SelectionIndicatorPrimitive CreatePolyline(Rect rect)
        {
            SelectionIndicatorPrimitive p = new SelectionIndicatorPrimitive();

            p.Type = SelectionIndicatorPrimitiveType.Polyline;
            p.Points = new Point[]
            {
                rect.TopLeft,
                rect.TopRight,
                rect.BottomRight,
                rect.BottomLeft,
                rect.TopLeft
            };

            return p;
        }
    }
}
