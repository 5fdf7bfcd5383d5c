/*
 * Static geometry helpers for the Creo plugin. They test whether four corner points form a
 * rectangle, compare and measure double-array points, return a full-circle angle in degrees, and
 * derive a power-of-ten accuracy from a part's smallest feature against its overall extent.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common
{
    internal class GeometryUtil
    {
        /// <summary>
        /// These tolerances are in inches. GeometryTransformService.GetGeometryEpsilon and
        /// GetNormalEpsilon convert them to model units, so 1e-4 becomes 0.00254 in a millimetre
        /// model.
        /// </summary>
        public const double GeometryEpsilon = 1e-4;
        public const double NormalEpsilon = 1e-3;
        
        /// <summary>
        /// Treats p0-p2 and p1-p3 as the diagonals, so corners must be given in order around the
        /// shape. Diagonals of equal length that share a midpoint, both within epsilon, make a
        /// rectangle.
        /// </summary>
        public static bool IsRectangle(CreoApp.CreoHost.Point2D p0, CreoApp.CreoHost.Point2D p1, CreoApp.CreoHost.Point2D p2, CreoApp.CreoHost.Point2D p3, double epsilon)
        {
            double a02 = p2.X - p0.X;
            double a12 = p2.Y - p0.Y;
            double a13 = p3.X - p1.X;
            double a23 = p3.Y - p1.Y;
            if (Math.Abs(Math.Sqrt(a02*a02 + a12*a12) - Math.Sqrt(a13*a13 + a23*a23)) > epsilon) return false;

            double centr_x02 = (p2.X + p0.X)/2.0;
            double centr_y02 = (p2.Y + p0.Y)/2.0;
            double centr_x13 = (p3.X + p1.X)/2.0;
            double centr_y13 = (p3.Y + p1.Y)/2.0;
            if (Math.Abs(centr_x02 - centr_x13) > epsilon) return false;

            if (Math.Abs(centr_y02 - centr_y13) > epsilon) return false;

            return true;
        }

        /// <summary>
        /// Compares only as many coordinates as p1 holds, so p2 must be at least that long, and
        /// empty arrays count as close. Distance below follows the same length rule.
        /// </summary>
        public static bool IsClose(double[] p1, double[] p2, double epsilon = GeometryEpsilon)
        {
            for (int i = 0; i < p1.Length; i++)
                if (Math.Abs(p1[i] - p2[i]) > epsilon) return false;

            return true;
        }

        public static double Distance(double[] p1, double[] p2)
        {
            double s = 0;
            for (int i = 0; i < p1.Length; i++)
            {
                double d = p1[i] - p2[i];
                s += d * d;
            }
            return Math.Sqrt(s);
        }

        /// <summary>
        /// Returns degrees in [0, 360): (1,1) gives 45, (-1,1) gives 135, (-1,-1) gives 225 and
        /// (1,-1) gives 315. The positive x axis and the origin both fall through to 0.
        /// </summary>
        public static double CartesianAngle(double x, double y)
        {
            if (x > 0 && y > 0)
                return Math.Atan(y / x) * 180.0 / Math.PI;

            if (x < 0 && y > 0)
                return Math.Atan(-x / y) * 180.0 / Math.PI + 90;

            if (x < 0 && y < 0)
                return Math.Atan(y / x) * 180.0 / Math.PI + 180;

            if (x > 0 && y < 0)
                return Math.Atan(-x / y) * 180.0 / Math.PI + 270;

            if (x == 0 && y > 0)
                return 90;

            if (x < 0 && y == 0)
                return 180;

            if (x == 0 && y < 0)
                return 270;

            return 0;
        }

        public static bool TryGetRequiredRelativeAccuracyForPart(double minimalEdgeLength, BoardRect modelBoundingBox, double partThickness, GeometryTransformService transformService, out double result)
        {
            result = 0;
            var min = partThickness < minimalEdgeLength ? partThickness : minimalEdgeLength;
            // The diagonal runs from the origin to the box's far corner (Location plus Size) and
            // includes the thickness, all converted together.
            var modelDiagonal = transformService.AdToCreo(
                                    Math.Sqrt(
                                        Math.Pow(modelBoundingBox.Location.X + modelBoundingBox.Size.X, 2) +
                                        Math.Pow(modelBoundingBox.Location.Y + modelBoundingBox.Size.Y, 2) +
                                        Math.Pow(partThickness, 2)));

            if (modelDiagonal == 0)
                return false;

            // Example: min 0.5 against a diagonal of 100 gives log10(0.0025) = -2.6, floored to
            // -3, so result is 10^-4, one order finer than half the ratio.
            var order = Math.Floor(Math.Log10(min / modelDiagonal / 2));
            result = Math.Pow(10, order - 1);

            return true;
        }
    }
}
