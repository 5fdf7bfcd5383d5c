/*
 * Keeps an elliptical arc as five board points plus a direction flag. Moving or turning it changes
 * all five points together, so the arc keeps its shape, and Reverse swaps its ends.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Arc of an ellipse given by its center, the ends of its major and minor half-axes and its
    /// start and end points, as the ECAD and MCAD shape factories fill it.
    /// </summary>
    public class EllipticalArcShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.EllipticalArc;

        public BoardPoint Center { get; set; }
        public BoardPoint MajorAxisPoint { get; set; }
        public BoardPoint MinorAxisPoint { get; set; }
        public BoardPoint StartPoint { get; set; }
        public BoardPoint EndPoint { get; set; }
        public bool Clockwise { get; set; }

        public override GeometricShape Clone()
        {
            return (GeometricShape)MemberwiseClone();
        }

        public override void Translate(int tx, int ty)
        {
            // The offset's Z is 0, so only X and Y of each point shift.
            var offset = new BoardPoint(tx, ty, 0);
            Center = Center + offset;
            MajorAxisPoint = MajorAxisPoint + offset;
            MinorAxisPoint = MinorAxisPoint + offset;
            StartPoint = StartPoint + offset;
            EndPoint = EndPoint + offset;
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            // The points go to MathUtilities.RotatePoints as one array and are read back by index,
            // so each index must match the property it came from.
            var points = new[] { Center, MajorAxisPoint, MinorAxisPoint, StartPoint, EndPoint };
            MathUtilities.RotatePoints(points, origin, angle);
            Center = points[0];
            MajorAxisPoint = points[1];
            MinorAxisPoint = points[2];
            StartPoint = points[3];
            EndPoint = points[4];
        }

        /// <summary>
        /// Swapping the ends without flipping Clockwise would describe the other arc of the
        /// ellipse; flipping both keeps the same curve, run from the other end.
        /// </summary>
        public override void Reverse()
        {
            var start = StartPoint;
            StartPoint = EndPoint;
            EndPoint = start;
            Clockwise = !Clockwise;
        }

        /// <summary>
        /// After Reverse this returns the former end point.
        /// </summary>
        public override BoardPoint GetStartPoint()
        {
            return StartPoint;
        }

        public override BoardPoint GetEndPoint()
        {
            return EndPoint;
        }
    }
}
