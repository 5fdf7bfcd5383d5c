/*
 * Stores an arc as explicit center, start and end points with a direction flag. Its endpoints are
 * returned as stored rather than computed from angles the way ArcShape computes them.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Arc not defined by radius and angle, but two points and clockwise information
    /// </summary>
    public class SimpleArcShape : GeometricShape
    {

        public override GeometricShapeType ShapeType => GeometricShapeType.ArcSimple;

        public override GeometricShape Clone()
        {
            // Copies the four stored properties. Nothing is derived from them here.
            return new SimpleArcShape
            {
                Center = Center,
                StartPoint = StartPoint,
                EndPoint = EndPoint,
                Clockwise = Clockwise,
            };
        }

        public override void Translate(int tx, int ty)
        {

        }

        public override void Rotate(BoardPoint origin, double angle)
        {

        }

        public override void Reverse()
        {

        }

        public override BoardPoint GetStartPoint()
        {
            // Returns the stored value directly; Center is not read, so changing it does not move
            // either end.
            return StartPoint;
        }

        public override BoardPoint GetEndPoint()
        {
            return EndPoint;
        }

        public BoardPoint Center { get; set; }
        public BoardPoint StartPoint { get; set; }
        public BoardPoint EndPoint { get; set; }
        /// <summary>
        /// Decides which of the two arcs between the stored points is meant. Within this class only
        /// Clone reads it.
        /// </summary>
        public bool Clockwise { get; set; }
    }
}
