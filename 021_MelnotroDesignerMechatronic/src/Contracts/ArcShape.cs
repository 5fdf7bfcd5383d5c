/*
 * Models a circular arc by center, integer radius, start and end angles in degrees, and a
 * clockwise flag. Endpoints are computed from the angles through Evaluate. Assigning an endpoint
 * goes the other way, turning the point into an angle and a radius around the current Center.
 * WalkAngle combines the angles and the flag into a signed sweep, which IsLargeArc reads.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ArcShape : GeometricShape
    {

        public override GeometricShapeType ShapeType => GeometricShapeType.Arc;

        /// <summary>
        /// Set this before assigning StartPoint or EndPoint, because those setters measure the
        /// angle and radius from the current Center.
        /// </summary>
        public BoardPoint Center { get; set; }
        public int Radius { get; set; }
        /// <summary>
        /// Measured in degrees from +X toward +Y, since Evaluate uses cos for X and sin for Y. It
        /// is kept in no range, so Rotate can push it past 360.
        /// </summary>
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        /// <summary>Taken from the angles; not serialized, as setting it moves the start angle.</summary>
        [System.Runtime.Serialization.IgnoreDataMember]
        public BoardPoint StartPoint
        {
            get
            {
                return GetStartPoint();
            }
            set
            {
                SetStartPoint(value);
            }
        }

        [System.Runtime.Serialization.IgnoreDataMember]
        public BoardPoint EndPoint
        {
            get
            {
                return GetEndPoint();
            }
            set
            {
                SetEndPoint(value);

            }
        }

        public bool Clockwise { get; set; }

        /// <summary>The arc sweeps more than half a turn.</summary>
        public bool IsLargeArc => Math.Abs(WalkAngle) > 180.0;

        /// <summary>
        /// Signed sweep from start to end in degrees: positive counter-clockwise, negative
        /// clockwise. For example 0 to 90 counter-clockwise gives 90, clockwise gives -270.
        /// </summary>
        public double WalkAngle
        {
            get
            {
                var sweep = MathUtilities.NormalizeAngle(EndAngle - StartAngle, 360.0);
                // Equal angles give 0 in both directions rather than -360, so they form an empty
                // arc, not a full circle, and IsLargeArc stays false.
                return Clockwise && sweep != 0 ? sweep - 360.0 : sweep;
            }
        }

        public override GeometricShape Clone()
        {
            return new ArcShape
            {
                Center = this.Center,
                Radius = this.Radius,
                StartAngle = this.StartAngle,
                EndAngle = this.EndAngle,
                Clockwise = this.Clockwise,
            };
        }

        public override void Translate(int tx, int ty)
        {
            BoardPoint p = Center;
            p.X += tx;
            p.Y += ty;
            this.Center = p;
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            double nx, ny;
            MathUtilities.RotatePoint(Center.X, Center.Y, origin.X, origin.Y, angle, out nx, out ny);
            // The int cast cuts the rotated center toward zero instead of rounding it.
            this.Center = new BoardPoint((int)nx, (int)ny, 0);
            // Both angles shift by the same amount, so the sweep stays as it was.
            this.StartAngle += angle;
            this.EndAngle += angle;


        }

        public override void Reverse()
        {
            // Swapping the angles and flipping Clockwise walks the same points backward.
            var tmp = this.EndAngle;
            this.EndAngle = this.StartAngle;
            this.StartAngle = tmp;
            this.Clockwise = !this.Clockwise;
        }

        public override BoardPoint GetStartPoint()
        {
            return Evaluate(StartAngle);
        }

        public override BoardPoint GetEndPoint()
        {
            return Evaluate(EndAngle);
        }

        public void SetStartPoint(BoardPoint p)
        {
            // Atan2 yields -180 to 180 degrees.
            this.StartAngle = Math.Atan2(p.Y - Center.Y, p.X - Center.X) * (180 / Math.PI);
            // The radius follows the new point, which also moves the other end, because that end
            // is evaluated at this radius.
            this.Radius = MathUtilities.GetDistanceBetweenPoints(this.Center, p);
        }

        public void SetEndPoint(BoardPoint p)
        {
            this.EndAngle = Math.Atan2(p.Y - Center.Y, p.X - Center.X) * (180 / Math.PI);
            this.Radius = MathUtilities.GetDistanceBetweenPoints(this.Center, p);
        }

        public BoardPoint Evaluate(double angleInDegrees)
        {
            // Example: center (100, 50), radius 10 and angle 90 give cos near 0 and sin 1, so
            // (100, 60) after rounding.
            return new BoardPoint(
              Center.X + (int)Math.Round(Radius * Math.Cos(angleInDegrees * Math.PI / 180d)),
              Center.Y + (int)Math.Round(Radius * Math.Sin(angleInDegrees * Math.PI / 180d)),
              0
              );
        }

    }
}
