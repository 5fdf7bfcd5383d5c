/*
 * Pairs a component type with a geometry source as a lookup key; Equals and GetHashCode let two
 * separately built keys for the same pair compare equal.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// This key identifies a snap group inside the rendering cache by the source model and type.
    /// </summary>
    internal class GeometryKey
    {
        public GeometryKey(DrawingComponentType componentType, ComponentGeometrySource geometrySource)
        {
            DrawingComponentType = componentType;
            GeometrySource = geometrySource;
        }

        public DrawingComponentType DrawingComponentType { get; }

        public ComponentGeometrySource GeometrySource { get; }

        public override bool Equals(object obj)
        {
            var key = obj as GeometryKey;
            if (key == null)
            {
                return false;
            }
            // Component types compare by identity, so two distinct type objects with equal
            // contents give different keys, while the source is compared with its == operator.
            return ReferenceEquals(DrawingComponentType, key.DrawingComponentType) && GeometrySource == key.GeometrySource;
        }

        public override int GetHashCode() => DrawingComponentType.GetHashCode() ^ GeometrySource.GetHashCode();
    }
}
