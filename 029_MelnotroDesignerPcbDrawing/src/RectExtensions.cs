/*
 * Extensions that give a Rect's bounds along each axis as the smaller or larger of its opposite
 * edges, so the result does not depend on which edge holds the larger value.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    public static class RectExtensions
    {
        public static double XMin(this Rect rect)
        {
            return Math.Min(rect.Left, rect.Right);
        }

        public static double XMax(this Rect rect)
        {
            return Math.Max(rect.Left, rect.Right);
        }

        public static double YMin(this Rect rect)
        {
            return Math.Min(rect.Top, rect.Bottom);
        }

        public static double YMax(this Rect rect)
        {
            return Math.Max(rect.Top, rect.Bottom);
        }
    }
}
