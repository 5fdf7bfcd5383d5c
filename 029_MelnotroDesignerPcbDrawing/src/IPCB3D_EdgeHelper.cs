/*
 * Extension methods that turn an IPCB3D_Edge's out-parameter queries into return values and build
 * a tessellated polyline of the edge. GetTesselatePoints tessellates only when the edge has no
 * points yet. It then reads each point through GetTesslatePoint, which shifts the index to the
 * underlying one-based numbering, and converts it to a WPF Point3D.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IPCB3D_EdgeHelper
    {
        public static double FirstParameter(this IPCB3D_Edge edge)
        {
            double firstParameter;
            edge.FirstParameter(out firstParameter);
            return firstParameter;
        }

        public static GeomCircle GetCircle(this IPCB3D_Edge edge)
        {
            GeomCircle circle;
            // The circle, line and point queries go through the library's static
            // PCB.IPCB3D_EdgeHelper rather than through the edge itself.
            PCB.IPCB3D_EdgeHelper.GetCircle(edge, out circle);
            return circle;
        }

        public static PCB3D_EdgeCurveType GetEdgeCurveType(this IPCB3D_Edge edge)
        {
            uint curveType;
            edge.GetEdgeCurveType(out curveType);
            // The raw uint code is cast straight to the enum, so a code with no named member still
            // yields that numeric enum value.
            return (PCB3D_EdgeCurveType)curveType;
        }

        public static GeomLine GetLine(this IPCB3D_Edge edge)
        {
            GeomLine line;
            PCB.IPCB3D_EdgeHelper.GetLine(edge, out line);
            return line;
        }

        public static GeomPoint3D GetPoint(this IPCB3D_Edge edge, double parameter)
        {
            GeomPoint3D point;
            PCB.IPCB3D_EdgeHelper.GetPoint(edge, parameter, out point);
            return point;
        }

        public static GeomPoint3D GetTesslatePoint(this IPCB3D_Edge edge, int index)
        {
            GeomPoint3D point;
            // Callers pass a zero-based index but the wrapper expects a one-based one, so index 0
            // asks for point 1.
            PCB.IPCB3D_EdgeHelper.GetTesslatePoint(edge, index + 1, out point);
            return point;
        }

        public static double LastParameter(this IPCB3D_Edge edge)
        {
            double lastParameter;
            edge.LastParameter(out lastParameter);
            return lastParameter;
        }

        public static void Tesselate(this IPCB3D_Edge edge, double deflection = 0.01)
        {
            edge.Tesselate(deflection);
        }

        public static int TesselatePointCount(this IPCB3D_Edge edge)
        {
            int tessPointCount;
            edge.TesselatePointCount(out tessPointCount);
            return tessPointCount;
        }

        public static IEnumerable<Point3D> GetTesselatePoints(this IPCB3D_Edge edge)
        {
            List<Point3D> resultPoints = new List<Point3D>();
            // An existing tessellation is reused; only an edge without points is tessellated,
            // using the default deflection of 0.01.
            if (edge.TesselatePointCount() == 0)
                edge.Tesselate();
            // The count is read again after tessellating; if it is still zero, the list comes back
            // empty.
            int pointCount = edge.TesselatePointCount();
            for (int i = 0; i < pointCount; i++)
            {
                GeomPoint3D wrapperPoint = edge.GetTesslatePoint(i);
                resultPoints.Add(new Point3D(wrapperPoint.X, wrapperPoint.Y, wrapperPoint.Z));
            }
            return resultPoints;
        }
    }
}
