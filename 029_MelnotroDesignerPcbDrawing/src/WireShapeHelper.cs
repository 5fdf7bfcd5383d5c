using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Builds one point list from a wire's edges in explorer order.
    /// </summary>
    public static class WireShapeHelper
    {
        /// <summary>
        /// Convert a closed Wire Shape to polygon.
        /// </summary>
        /// <param name="wireShape"> Wire Shape to polygonize. </param>
        public static IEnumerable<Point3D> GetPolygon(IPCB3D_Shape wireShape, IPCB3D_ShapeTool shapeTool)
        {
            List<Point3D> polygonPoints = new List<Point3D>();
            IPCB3D_ShapeExplorer se = shapeTool.CreateShapeExplorer();
            se.Init(wireShape, PCB3D_ShapeType.Shape_EDGE);
            while (se.More())
            {
                IPCB3D_Shape subShape = se.Current();
                List<Point3D> points = shapeTool.ToEdge(subShape).GetTesselatePoints().ToList();

                // Reversed edges are flipped so every edge runs in the wire's direction.
                if (subShape.GetShapeOrientation() == PCB3D_ShapeOrientation.Orientation_REVERSED)
                    points.Reverse();

                // The joint point shared with the previous edge is dropped from every edge but the
                // first. The closing point of the last edge is kept, so the polygon repeats its
                // start.
                if (polygonPoints.Count > 0 && points.Count > 0)
                {
                    // For closed shapes last points of i_th edge and first of the (i+1) are almost equal.
                    points.RemoveAt(0);
                }

                polygonPoints.AddRange(points);
                se.Next();
            }
            return polygonPoints;
        }
    }
}
