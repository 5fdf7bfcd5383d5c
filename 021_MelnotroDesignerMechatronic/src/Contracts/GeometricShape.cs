/*
 * Abstract base for outline pieces. Each subtype reports its kind, copies itself, moves, rotates
 * about a point, reverses its direction, and exposes the start and end points that chaining relies
 * on.
 */
using System.Diagnostics.Contracts;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public abstract class GeometricShape
    {
        public abstract GeometricShapeType ShapeType { get; }

        public bool Preprocessed { get; set; }

        public abstract GeometricShape Clone();

        public abstract void Translate(int tx, int ty);

        public abstract void Rotate(BoardPoint origin, double angle);

        public abstract void Reverse();

        public abstract BoardPoint GetStartPoint();

        public abstract BoardPoint GetEndPoint();
    }
}
