/*
 * Two board shapes, a parabola segment and an ellipse, carry out the GeometricShape operations by
 * acting on their defining points. Translate adds one offset to every point. Rotate passes all the
 * points through MathUtilities.RotatePoints together, so they all turn about the same origin.
 * Start and end points are read from stored fields. For the ellipse both are the same point, which
 * closes the shape and leaves Reverse with nothing to do.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Parabola segment given by its apex (vertex), focus and start and end points, as the ECAD
    /// shape factory fills it.
    /// </summary>
    public class ParabolaShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.Parabola;

        public BoardPoint Apex { get; set; }
        public BoardPoint Focus { get; set; }
        public BoardPoint StartPoint { get; set; }
        public BoardPoint EndPoint { get; set; }

        public override GeometricShape Clone()
        {
            return (GeometricShape)MemberwiseClone();
        }

        public override void Translate(int tx, int ty)
        {
            // The offset's z is 0, so only the position in the board plane moves; with tx 10 and
            // ty -5, each point shifts by 10 in x and by -5 in y.
            var offset = new BoardPoint(tx, ty, 0);
            Apex = Apex + offset;
            Focus = Focus + offset;
            StartPoint = StartPoint + offset;
            EndPoint = EndPoint + offset;
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            // The rotated points are read back from this array by index, so its order must match
            // the four assignments below.
            var points = new[] { Apex, Focus, StartPoint, EndPoint };
            MathUtilities.RotatePoints(points, origin, angle);
            Apex = points[0];
            Focus = points[1];
            StartPoint = points[2];
            EndPoint = points[3];
        }

        /// <summary>
        /// Only the end points swap; apex and focus stay as they are, since they fix the curve
        /// itself and not its direction.
        /// </summary>
        public override void Reverse()
        {
            var start = StartPoint;
            StartPoint = EndPoint;
            EndPoint = start;
        }

        public override BoardPoint GetStartPoint()
        {
            return StartPoint;
        }

        public override BoardPoint GetEndPoint()
        {
            return EndPoint;
        }
    }

    /// <summary>
    /// Closed ellipse given by its center and the ends of its major and minor half-axes; it starts
    /// and ends at the major axis point.
    /// </summary>
    public class EllipseShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.Ellipse;

        public BoardPoint Center { get; set; }
        public BoardPoint MajorAxisPoint { get; set; }
        public BoardPoint MinorAxisPoint { get; set; }

        public override GeometricShape Clone()
        {
            return (GeometricShape)MemberwiseClone();
        }

        public override void Translate(int tx, int ty)
        {
            var offset = new BoardPoint(tx, ty, 0);
            Center = Center + offset;
            MajorAxisPoint = MajorAxisPoint + offset;
            MinorAxisPoint = MinorAxisPoint + offset;
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            // The points are read back by index here too, so the order must stay Center, then the
            // major point, then the minor point.
            var points = new[] { Center, MajorAxisPoint, MinorAxisPoint };
            MathUtilities.RotatePoints(points, origin, angle);
            Center = points[0];
            MajorAxisPoint = points[1];
            MinorAxisPoint = points[2];
        }

        /// <summary>
        /// There is nothing to swap, because the start point and the end point are both
        /// MajorAxisPoint.
        /// </summary>
        public override void Reverse()
        {
        }

        public override BoardPoint GetStartPoint()
        {
            return MajorAxisPoint;
        }

        public override BoardPoint GetEndPoint()
        {
            return MajorAxisPoint;
        }
    }
}
