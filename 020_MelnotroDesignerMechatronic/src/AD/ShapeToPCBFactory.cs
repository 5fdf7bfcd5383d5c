/*
 * Converts a ComplexShape made of geometric primitives into the edges of a PCB region shape.
 * SetPCBRegionFromShape clears the region and dispatches each primitive by its ShapeType to a
 * per-type helper. Each helper appends one or more edges through IPCB_RegionShape2Helper.Add.
 * After all primitives are handled, the region's contour is rebuilt from those edges. Every helper
 * turns BoardPoint values into CoordPoint values with MakeCoordPoint.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.AD
{
    internal class ShapeToPCBFactory
    {
        public static void SetPCBRegionFromShape(IPCB_RegionShape2 region, ComplexShape shape)
        {
            // Edges left from earlier content are removed first, so the region holds only the
            // edges built from this shape.
            region.ClearEdges();
            foreach (GeometricShape geometricShape in shape.Shapes)
            {
                var result = false;
                // A ShapeType that no case matches leaves result false and raises the exception
                // below. Every helper shown returns true, so that exception only comes from
                // unmatched types.
                switch (geometricShape.ShapeType)
                {
                    case GeometricShapeType.Arc:
                        result = AddArcToShape(geometricShape as ArcShape, region);
                        break;
                    case GeometricShapeType.BSpline:
                        result = AddBSplineToShape(geometricShape as BSplineShape, region);
                        break;
                    case GeometricShapeType.Ellipse:
                        result = AddEllipseToShape(geometricShape as EllipseShape, region);
                        break;
                    case GeometricShapeType.EllipticalArc:
                        result = AddEllipticalArcToShape(geometricShape as EllipticalArcShape, region);
                        break;
                    case GeometricShapeType.Circle:
                        result = AddCircleToShape(geometricShape as CircleShape, region);
                        break;
                    case GeometricShapeType.Parabola:
                        result = AddParabolaToShape(geometricShape as ParabolaShape, region);
                        break;
                    case GeometricShapeType.Polyline:
                        result = AddPolyLineToShape(geometricShape as PolylineShape, region);
                        break;
                }

                if (result == false)
                {
                    throw new Exception("Cannot create shape in AD");
                }
            }

            // The contour is rebuilt once, after every primitive has added its edges.
            region.UpdateContourFromShape(false);
        }

        private static bool AddPolyLineToShape(PolylineShape polyline, IPCB_RegionShape2 shape)
        {
            // Starting at index 1 pairs each point with the one before it, so n points give n-1
            // line edges. For example, 3 points make 2 edges, and 0 or 1 point adds none.
            for (var i = 1; i < polyline.Points.Length; i++)
            {
                var xline = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kLine) as IPCB_ShapeEdge_Line;
                xline.SetState_StartPt(MakeCoordPoint(polyline.Points[i - 1]));
                xline.SetState_EndPt(MakeCoordPoint(polyline.Points[i]));
            }

            return true;
        }

        private static bool AddCircleToShape(CircleShape circle, IPCB_RegionShape2 shape)
        {
            var xcircle = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kCircle) as IPCB_ShapeEdge_Circle;
            xcircle.FillClosed(MakeCoordPoint(circle.Center), (circle.Diameter + 1) / 2);
            return true;
        }

        private static bool AddArcToShape(ArcShape arc, IPCB_RegionShape2 shape)
        {
            // Arcs reuse the circle edge type. Fill takes the start point, end point and
            // direction, which sets a partial circle instead of the closed form FillClosed builds
            // for full circles.
            var xarc = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kCircle) as IPCB_ShapeEdge_Circle;
            xarc.Fill(MakeCoordPoint(arc.Center), MakeCoordPoint(arc.StartPoint), MakeCoordPoint(arc.EndPoint),
                arc.Radius, arc.Clockwise, 0, 0);
            return true;
        }

        private static bool AddEllipseToShape(EllipseShape ellipse, IPCB_RegionShape2 shape)
        {
            var xellipse = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kEllipse) as IPCB_ShapeEdge_Ellipse;
            xellipse.FillClosed(MakeCoordPoint(ellipse.Center), MakeCoordPoint(ellipse.MinorAxisPoint),
                MakeCoordPoint(ellipse.MajorAxisPoint));
            return true;
        }

        private static bool AddEllipticalArcToShape(EllipticalArcShape arc, IPCB_RegionShape2 shape)
        {
            // Elliptical arcs share the ellipse edge type with full ellipses. They use Fill with
            // start, end and direction rather than FillClosed.
            var xarc = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kEllipse) as IPCB_ShapeEdge_Ellipse;
            xarc.Fill(MakeCoordPoint(arc.Center), MakeCoordPoint(arc.MinorAxisPoint), MakeCoordPoint(arc.MajorAxisPoint),
                MakeCoordPoint(arc.StartPoint), MakeCoordPoint(arc.EndPoint), arc.Clockwise);
            return true;
        }

        private static bool AddParabolaToShape(ParabolaShape parabola, IPCB_RegionShape2 shape)
        {
            var xparabola = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kParabola) as IPCB_ShapeEdge_Parabola;
            xparabola.Fill(MakeCoordPoint(parabola.Apex), MakeCoordPoint(parabola.Focus),
                MakeCoordPoint(parabola.StartPoint), MakeCoordPoint(parabola.EndPoint));
            return true;
        }

        private static bool AddBSplineToShape(BSplineShape spline, IPCB_RegionShape2 shape)
        {
            // The spline is written as an open curve, and its degree is one less than the order.
            // For example, order 4 gives a cubic of degree 3.
            var bspline = IPCB_RegionShape2Helper.Add(shape, TPCB_ShapeEdgeType.kBSpline) as IPCB_ShapeEdge_BSpline;
            bspline.SetState_IsClosed(false);
            bspline.SetState_Degree(spline.Order - 1);
            // The control point count is set before the points are written by index, from 0 to
            // Length-1.
            bspline.SetState_CPointsCount(spline.ControlPoints.Length);

            for (var i = 0; i < spline.ControlPoints.Length; i++)
            {
                bspline.SetState_CPoint(i, MakeCoordPoint(spline.ControlPoints[i]));
            }

            // Knot values are copied by index in the order the shape holds them.
            for (var i = 0; i < spline.Knots.Length; i++)
            {
                bspline.SetState_Knot(i, spline.Knots[i]);
            }

            return true;
        }

        /// <summary>
        /// Copies only X and Y into the coordinate type that all of the edge setters take.
        /// </summary>
        private static CoordPoint MakeCoordPoint(BoardPoint p)
        {
            return new CoordPoint { X = p.X, Y = p.Y };
        }
    }
}
