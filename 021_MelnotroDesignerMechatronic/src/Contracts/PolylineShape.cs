/*
 * Models an open chain of board points whose first and last entries are its ends. Translate,
 * Rotate and Reverse all change the Points array in place.
 */
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class PolylineShape : GeometricShape
    {

        public override GeometricShapeType ShapeType => GeometricShapeType.Polyline;

        public BoardPoint[] Points { get; set; }

        public override GeometricShape Clone()
        {
            // A new array is made, so reversing the clone leaves this shape's point order intact.
            return new PolylineShape
            {
                Points = (BoardPoint[])this.Points.Clone()
            };
        }

        public override void Translate(int tx, int ty)
        {
            for (int i = 0; i < Points.Length; i++)
            {
                BoardPoint p = Points[i];
                p.X += tx;
                p.Y += ty;
                Points[i] = p;
            }
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            MathUtilities.RotatePoints(Points, origin, angle);
        }

        public override void Reverse()
        {
            System.Array.Reverse(Points);
        }

        public override BoardPoint GetStartPoint()
        {
            // First throws on an empty array, so Points must hold at least one point.
            return Points.First();
        }

        public override BoardPoint GetEndPoint()
        {
            return Points.Last();
        }
    }
}
