/*
 * Supplies shared geometry for the DirectX board renderer: triangle-fan index lists for convex
 * polygons, and four quarter-circle arcs of unit radius for rounded rectangles. The index lists
 * for 4 and 80 points and all four arcs are built once, in static initializers. Any other point
 * count gets a new list on each call.
 */
using System;
using System.Windows;

namespace DirectXHelper.BoardRendering
{
    public static class DXIndexCache
    {

        static uint[] empty = new uint[0];

        static uint[] convex4 = InitIndexesForConvex(4);
        static uint[] convex80 = InitIndexesForConvex(80);

        public const int ArcSteps = 19;

        static Point[] roundedRectangleArc1 = CalcArcPoints(ArcSteps, Math.PI / (2 * ArcSteps), 0);

        static Point[] roundedRectangleArc2 = CalcArcPoints(ArcSteps, Math.PI / (2 * ArcSteps), Math.PI / 2);

        static Point[] roundedRectangleArc3 = CalcArcPoints(ArcSteps, Math.PI / (2 * ArcSteps), Math.PI);

        static Point[] roundedRectangleArc4 = CalcArcPoints(ArcSteps, Math.PI / (2 * ArcSteps), Math.PI * 1.5);

        /// <summary>
        /// Builds a triangle fan around point 0, where triangle k is (0, k+1, k+2), for (count - 2)
        /// * 3 indexes. For count 4 the result is 0,1,2, 0,2,3: two triangles covering a quad. The
        /// fill is only right for convex outlines.
        /// </summary>
        static uint[] InitIndexesForConvex(int count)
        {
            uint[] result = new uint[(count - 2) * 3];
            for (int i = 2; i < count; i++)
            {
                int index = (i - 2) * 3;
                result[index] = 0;
                result[index + 1] = (uint)(i - 1);
                result[index + 2] = (uint)i;
            }

            return result;
        }

        public static uint[] GetIndexesForConvex(int pointsCount)
        {
            // Fewer than three points cannot make a triangle, so the shared empty array is
            // returned.
            if (pointsCount < 3)
                return empty;
            if (pointsCount == 4)
                return convex4;
            if (pointsCount == 80)
                return convex80;
            return InitIndexesForConvex(pointsCount);
        }

        static Point[] CalcArcPoints(int steps, double angleStep, double startAngle)
        {
            // There are steps + 1 points so that both ends are included. With ArcSteps 19 and a
            // step of PI / 38, each arc spans exactly a quarter turn; arc 2, for example, runs
            // from PI / 2 to PI.
            Point[] points = new Point[steps + 1];
            double angle = startAngle;
            for (int i = 0; i < steps + 1; i++)
            {
                double x = Math.Cos(angle);
                double y = Math.Sin(angle);
                points[i] = new Point(x, y);
                angle += angleStep;
            }

            return points;
        }

        public static Point[] GetRoundedRectangleArc(int index)
        {
            switch (index)
            {
                case 1: return roundedRectangleArc1;
                case 2: return roundedRectangleArc2;
                case 3: return roundedRectangleArc3;
                case 4: return roundedRectangleArc4;
                default: return null;
            }
        }
    }
}
