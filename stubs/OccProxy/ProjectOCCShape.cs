// Stand-in for OccProxy's hidden-line projector (HLR), written from 029's calls: it projects every edge (no hidden-line
// removal) onto the view plane given by the view direction, origin and up vector.
using System.Linq;
using System.Windows.Media.Media3D;

namespace OccProxy
{
    public static class ProjectOCCShape
    {
        public enum ProjectSide
        {
            TOP_SIDE,
            BOTTOM_SIDE,
            FRONT_SIDE,
            BACK_SIDE,
            LEFT_SIDE,
            RIGHT_SIDE,
            ProjectSide_Back = BACK_SIDE,
            ProjectSide_Right = RIGHT_SIDE,
        }

        public static GeomCurveList ProjectOCCShapeByPoly(OCCShape shape, bool withHidden, int precision,
            double dirX, double dirY, double dirZ, double atX, double atY, double atZ, double upX, double upY, double upZ)
        {
            // withHidden and precision are ignored, so this returns the same edges as
            // ProjectOCCShape3D; a real hidden-line projection gives hidden edges only when asked.
            return Project(shape, new Vector3D(dirX, dirY, dirZ), new System.Windows.Media.Media3D.Point3D(atX, atY, atZ), new Vector3D(upX, upY, upZ));
        }

        public static GeomCurveList ProjectOCCShape3D(OCCShape shape,
            double dirX, double dirY, double dirZ, double atX, double atY, double atZ, double upX, double upY, double upZ)
        {
            return Project(shape, new Vector3D(dirX, dirY, dirZ), new System.Windows.Media.Media3D.Point3D(atX, atY, atZ), new Vector3D(upX, upY, upZ));
        }

        public static GeomCurveList ProjectOCCShapeOnSideByPoly(OCCShape shape, ProjectSide side)
        {
            var origin = new System.Windows.Media.Media3D.Point3D(0, 0, 0);
            switch (side)
            {
                case ProjectSide.BOTTOM_SIDE: return Project(shape, new Vector3D(0, 0, -1), origin, new Vector3D(0, 1, 0));
                case ProjectSide.FRONT_SIDE: return Project(shape, new Vector3D(0, -1, 0), origin, new Vector3D(0, 0, 1));
                case ProjectSide.BACK_SIDE: return Project(shape, new Vector3D(0, 1, 0), origin, new Vector3D(0, 0, 1));
                case ProjectSide.LEFT_SIDE: return Project(shape, new Vector3D(-1, 0, 0), origin, new Vector3D(0, 0, 1));
                case ProjectSide.RIGHT_SIDE: return Project(shape, new Vector3D(1, 0, 0), origin, new Vector3D(0, 0, 1));
                default: return Project(shape, new Vector3D(0, 0, 1), origin, new Vector3D(0, 1, 0));
            }
        }

        /// <summary>
        /// Maps each edge to view coordinates: x along up × dir (right), y along up, z along the view direction.
        /// </summary>
        private static GeomCurveList Project(OCCShape shape, Vector3D dir, System.Windows.Media.Media3D.Point3D at, Vector3D up)
        {
            dir.Normalize();
            up.Normalize();
            var right = Vector3D.CrossProduct(up, dir);

            OccProxy.Point3D Map(OccProxy.Point3D p)
            {
                var v = p.ToMedia() - at;
                return new OccProxy.Point3D(Vector3D.DotProduct(v, right), Vector3D.DotProduct(v, up), 0);
            }

            var edges = shape == null ? Enumerable.Empty<OCCShape>() : shape.Edges();
            return new GeomCurveList(edges.Select(edge =>
            {
                var projected = new OCCShape(OCCShapeType._1D_EDGE);
                if (edge.Circle != null)
                {
                    // A circle keeps its radius whatever the view direction; a true projection of
                    // a circle not facing the viewer is an ellipse, or a segment when seen
                    // edge-on.
                    projected.Circle = new Circle3D(Map(edge.Circle.Center()), edge.Circle.Radius());
                }
                else
                {
                    projected.Start = Map(edge.Start);
                    projected.End = Map(edge.End);
                }

                return new OCCGeomCurve(projected);
            }));
        }
    }
}
