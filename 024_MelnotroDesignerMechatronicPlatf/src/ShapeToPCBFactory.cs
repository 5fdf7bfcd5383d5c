/*
 * Converts a ComplexShape built from geometric segments into the edges of a PCB region shape. It
 * is also exported as a shape service whose preprocessing returns its input unchanged.
 * SetPCBRegionFromShape clears the existing edges and dispatches each segment by type to a helper
 * that appends edges. It rebuilds the contour only after all segments have been added. Each helper
 * returns true, so the only failure is a segment type outside the switch, which throws. Points
 * keep only X and Y.
 */
using System;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Platform
{
	[Export(typeof(IDesignShapeService))]
	class ShapeToPCBFactory : IDesignShapeService
	{
		public static void SetPCBRegionFromShape(PCB.IPCB_RegionShape2 region, ComplexShape shape)
		{
			region.ClearEdges();
			foreach (var seg in shape.Shapes)
			{
				bool res = false;

				switch (seg.ShapeType)
				{
					case GeometricShapeType.ARC: res = AddArcToShape(seg as ArcShape, region); break;
					case GeometricShapeType.BSPLINE: res = AddBSplineToShape(seg as BSplineShape, region); break;
					case GeometricShapeType.ELLIPSE: res = AddEllipseToShape(seg as EllipseShape, region); break;
					case GeometricShapeType.ELLIPTICALARC: res = AddEllipticalArcToShape(seg as EllipticalArcShape, region); break;
					case GeometricShapeType.CIRCLE: res = AddCircleToShape(seg as CircleShape, region); break;
					case GeometricShapeType.PARABOLA: res = AddParabolaToShape(seg as ParabolaShape, region); break;
					case GeometricShapeType.POLYLINE: res = AddPolyLineToShape(seg as PolylineShape, region); break;
				}

				// A throw here leaves the edges added so far in place, and the contour is not
				// updated.
				if (!res) throw new System.Exception("Cannot create shape in AD");
			}

			region.UpdateContourFromShape(false);
		}

		static bool AddPolyLineToShape(PolylineShape polyline, PCB.IPCB_RegionShape2 shape)
		{
			// N points give N-1 line edges, each one joining two neighbouring points; a polyline
			// with 0 or 1 point adds nothing but still succeeds.
			for (int i = 1; i < polyline.Points.Length; ++i)
			{
				var line = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etLine) as PCB.IPCB_ShapeEdge_Line;
				line.SetState_StartPt(MakeCoordPoint(polyline.Points[i - 1]));
				line.SetState_EndPt(MakeCoordPoint(polyline.Points[i]));
			}

			return true;
		}

		static bool AddCircleToShape(CircleShape circle, PCB.IPCB_RegionShape2 shape)
		{
			// Adding 1 before halving rounds odd diameters up under integer division: a diameter
			// of 5 gives r = 3, and 4 gives 2.
			var r = (circle.Diameter + 1) / 2;
			var p0 = new BoardPoint(circle.Center.X, circle.Center.Y - r, 0);
			var p1 = new BoardPoint(circle.Center.X, circle.Center.Y + r, 0);

			// The full circle is built from two arcs with the same direction flag, one from the
			// bottom point to the top and one back again, which together close the loop.
			var firstHalf = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etCircle) as PCB.IPCB_ShapeEdge_Circle;
			firstHalf.Fill(MakeCoordPoint(circle.Center), MakeCoordPoint(p0), MakeCoordPoint(p1), r, true, 0, 0);
			var secondHalf = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etCircle) as PCB.IPCB_ShapeEdge_Circle;
			secondHalf.Fill(MakeCoordPoint(circle.Center), MakeCoordPoint(p1), MakeCoordPoint(p0), r, true, 0, 0);
			return true;
		}

		static bool AddArcToShape(ArcShape arc, PCB.IPCB_RegionShape2 shape)
		{
			var item = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etCircle) as PCB.IPCB_ShapeEdge_Circle;
			item.Fill(MakeCoordPoint(arc.Center), MakeCoordPoint(arc.StartPoint), MakeCoordPoint(arc.EndPoint), arc.Radius, arc.Clockwise, 0, 0);
			return true;
		}

		static bool AddEllipseToShape(EllipseShape ellipse, PCB.IPCB_RegionShape2 shape)
		{
			var item = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etEllipse) as PCB.IPCB_ShapeEdge_Ellipse;
			item.FillClosed(MakeCoordPoint(ellipse.Center), MakeCoordPoint(ellipse.MinorAxisPoint), MakeCoordPoint(ellipse.MajorAxisPoint));
			return true;
		}

		static bool AddEllipticalArcToShape(EllipticalArcShape arc, PCB.IPCB_RegionShape2 shape)
		{
			var item = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etEllipse) as PCB.IPCB_ShapeEdge_Ellipse;
			item.Fill(MakeCoordPoint(arc.Center), MakeCoordPoint(arc.MinorAxisPoint), MakeCoordPoint(arc.MajorAxisPoint), MakeCoordPoint(arc.StartPoint), MakeCoordPoint(arc.EndPoint), arc.Clockwise);
			return true;
		}

		static bool AddParabolaToShape(ParabolaShape parabola, PCB.IPCB_RegionShape2 shape)
		{
			var item = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etParabola) as PCB.IPCB_ShapeEdge_Parabola;
			item.Fill(MakeCoordPoint(parabola.Apex), MakeCoordPoint(parabola.Focus), MakeCoordPoint(parabola.StartPoint), MakeCoordPoint(parabola.EndPoint));
			return true;
		}

		static bool AddBSplineToShape(BSplineShape spline, PCB.IPCB_RegionShape2 shape)
		{
			var item = PCB.IPCB_RegionShape2Helper.Add(shape, PCB.TPCB_ShapeEdgeType.etBSpline) as PCB.IPCB_ShapeEdge_BSpline;
			// The spline is always open, and its degree is one less than its order: order 4 gives
			// degree 3.
			item.SetState_IsClosed(false);
			item.SetState_Degree(spline.Order - 1);
			// The control point count is set first so the indexed SetState_CPoint calls that
			// follow have slots to fill.
			item.SetState_CPointsCount(spline.ControlPoints.Length);
			for (int i = 0; i < spline.ControlPoints.Length; ++i)
			{
				item.SetState_CPoint(i, MakeCoordPoint(spline.ControlPoints[i]));
			}

			for (int i = 0; i < spline.Knots.Length; ++i)
			{
				item.SetState_Knot(i, spline.Knots[i]);
			}

			return true;
		}

		static PCB.CoordPoint MakeCoordPoint(BoardPoint p)
		{
			// The Z coordinate is dropped; region edges take only X and Y.
			var r = new PCB.CoordPoint()
			{
				X = p.X,
				Y = p.Y
			};

			return r;
		}

		public GeometricShape PreprocessShape(GeometricShape shape)
		{
			// The shape is returned unchanged, with no conversion step before region building.
			return shape;
		}
	}
}
