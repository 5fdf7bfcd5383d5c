/*
 * Pairs a geometric shape with a board origin and a transform service, and turns the shape into
 * Creo curve segments on demand. GetCurve builds the list once through ShapesFactory.MakeEntities
 * and caches it. An empty contour yields an empty list without calling the factory. A contour is
 * empty when its shape is null or is a complex shape with no children.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class Contour
    {
        readonly BoardPoint boardOrigin;
        readonly GeometryTransformService transformService;
        List<CurveSegment> curve;

        /// <summary>
        /// Empty carries a null transform service, but IsEmpty is true for it, so GetCurve never
        /// passes that null service to the factory.
        /// </summary>
        public static Contour Empty => new Contour(
            new ComplexShape(),
            default,
            transformService: null);

        public GeometricShape Shape { get; }

        public Contour(GeometricShape shape, BoardPoint boardOrigin, GeometryTransformService transformService)
        {
            this.boardOrigin = boardOrigin;
            this.transformService = transformService;
            Shape = shape;
        }

        public List<CurveSegment> GetCurve()
        {
            // Later calls return the same list instance, so a caller that changes the list changes
            // the cached curve.
            if (curve != null)
            {
                return curve;
            }

            curve = IsEmpty
                ? new List<CurveSegment>()
                : ShapesFactory.MakeEntities(
                    Shape,
                    boardOrigin,
                    transformService,
                    out _);

            return curve;
        }

        public bool IsEmpty =>
            Shape == null ||
            (Shape is ComplexShape complex && (complex.Shapes == null || !complex.Shapes.Any()));
    }
}
