/*
 * Arc held in double precision. The constructors take endpoints, a radius and the large-arc and
 * direction flags, then derive the center and the start and end angles once through ArcUtils, so
 * every property is fixed after construction.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    public class DoubleArc
    {
        public DoubleArc(double startX, double startY, double endX, double endY, double radius, bool isLargeArc, bool clockwise):
            this(ImmutablePoint.Create(startX, startY), ImmutablePoint.Create(endX, endY), radius, isLargeArc, clockwise)
        {
        }

        public DoubleArc(BoardPoint startPoint, BoardPoint endPoint, double radius, bool isLargeArc, bool clockwise):
            this(ImmutablePoint.Create(startPoint.X, startPoint.Y), ImmutablePoint.Create(endPoint.X, endPoint.Y), radius, isLargeArc, clockwise)
        {
        }

        /// <summary>
        /// The center must be computed before the angles, since both angles are measured around it.
        /// </summary>
        private DoubleArc(ImmutablePoint startPoint, ImmutablePoint endPoint, double radius, bool isLargeArc, bool clockwise)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            Radius = radius;

            IsLargeArc = isLargeArc;
            Clockwise = clockwise;

            ArcUtils.ComputeArcCenter(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, Radius, IsLargeArc, Clockwise, out var centerX, out var centerY);

            Center = ImmutablePoint.Create(centerX, centerY);

            StartAngle = ArcUtils.ComputeAngleByCenterAndPoint(Center.X, Center.Y, StartPoint.X, StartPoint.Y);
            EndAngle = ArcUtils.ComputeAngleByCenterAndPoint(Center.X, Center.Y, EndPoint.X, EndPoint.Y);
        }

        public ImmutablePoint Center { get; }
        /// <summary>
        /// Keeps the radius as given, even when ArcUtils had to fall back to half the chord;
        /// IsRadiusTooSmall reports that case.
        /// </summary>
        public double Radius { get; }

        public double StartAngle { get; }
        public double EndAngle { get; }

        public ImmutablePoint StartPoint { get; }
        public ImmutablePoint EndPoint { get; }

        public bool Clockwise { get; }
        public bool IsLargeArc { get; }

        public bool IsRadiusTooSmall
        {
            // Example: endpoints (0,0) and (6,0) with radius 2 give a distance of 6, which exceeds
            // 4, so this is true and the center sits at the chord midpoint (3,0).
            get { return ImmutablePoint.DistanceBetweenPoints(StartPoint, EndPoint) > Radius * 2.0; }
        }

        /// <summary>
        /// Double-precision point; outside this assembly only its default value can be made, since
        /// the constructor is private and Create is internal.
        /// </summary>
        public struct ImmutablePoint
        {
            internal static double DistanceBetweenPoints(ImmutablePoint p1, ImmutablePoint p2) => MathUtilities.GetDistanceBetweenPoints(p1.X, p1.Y, p2.X, p2.Y);

            /// <summary>
            ///  We might want c()тор from (..) but we need to avoid ToInt32(Math.Round(x)) calls.
            /// </summary>
            internal static ImmutablePoint Create(double x, double y) => new ImmutablePoint(x: x, y: y);

            private ImmutablePoint(double x, double y)
            {
                X = x;
                Y = y;
            }

            public double X { get; }
            public double Y { get; }

            public static ImmutablePoint operator -(ImmutablePoint left, ImmutablePoint right) => new ImmutablePoint(left.X - right.X, left.Y - right.Y);
        }
    }
}
