/*
 * Prepares shapes once: a shape already flagged Preprocessed comes back unchanged, otherwise it is
 * validated by its shape type and the result is flagged. Polylines go through
 * ShapeChecker.ValidPolyline, while arcs and other types are returned as they are. A complex shape
 * then has each child preprocessed the same way, and children that come back null are dropped from
 * its list.
 */
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    [Export(typeof(IDesignShapeService))]
    class DesignShapeService : IDesignShapeService
    {
        private const double MinStartEndDistance = 200;
        
        public GeometricShape PreprocessShape(GeometricShape shape)
        {
            if (shape.Preprocessed)
            {
                return shape;
            }

            // A null result stays unflagged, and a parent complex shape then removes it from its
            // children.
            GeometricShape result = ValidateShape(shape);
            if (result != null) result.Preprocessed = true;
            if (shape is ComplexShape complexShape)
            {
                complexShape.Shapes = complexShape.Shapes.Select(s => PreprocessShape(s)).Where(s => s != null).ToArray();
            }
            return result;
        }

        private GeometricShape ValidateShape(GeometricShape source)
        {
            switch (source.ShapeType)
            {
                case GeometricShapeType.Arc:
                    return ValidArc(source as ArcShape);
                case GeometricShapeType.Polyline:
                    return ShapeChecker.ValidPolyline(source as PolylineShape, false, new List<PolylineShape>(), out bool remove);
                default:
                    return source;
            }
        }

        private ArcShape ValidArc(ArcShape source)
        {
            return source;
        }
    }
}
