/*
 * Models a full circle by center and diameter. Translate and Rotate move only the center. The
 * start and end point is one spot on the left edge, so the outline counts as closed.
 */
using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class CircleShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.Circle;

        public BoardPoint Center { get; set; }
        /// <summary>
        /// This is the full width, not the radius. GetStartPoint halves it with integer division,
        /// so a diameter of 11 puts the start 5 left of center.
        /// </summary>
        public int Diameter { get; set; }

        public override GeometricShape Clone()
        {
            return new CircleShape
            {
                Center = this.Center,
                Diameter = this.Diameter,
            };
        }

        public override void Translate(int tx, int ty)
        {
            BoardPoint p = Center;
            p.X += tx;
            p.Y += ty;
            this.Center = p;
        }

        /// <summary>A circle turns with its center, as the arc does.</summary>
        public override void Rotate(BoardPoint origin, double angle)
        {
            MathUtilities.RotatePoint(Center.X, Center.Y, origin.X, origin.Y, angle, out double nx, out double ny);
            this.Center = new BoardPoint((int)nx, (int)ny, 0);
        }

        public override void Reverse()
        {

        }

        public override BoardPoint GetStartPoint()
        {
            return new BoardPoint(Center.X - Diameter / 2, Center.Y, 0);
        }

        /// <summary>
        /// The end equals the start, so ComplexShape.IsClosed measures a distance of zero for a
        /// circle that ends a chain.
        /// </summary>
        public override BoardPoint GetEndPoint()
        {
            return GetStartPoint();
        }
    }
}
