/*
 * Reads and writes a B-spline edge's control points by index argI. Reads are wrapped in a new
 * CoordPoint, and writes are passed as ICoordPoint.
 */
namespace PCB;

public static class IPCB_ShapeEdge_BSplineHelper {
	public static CoordPoint GetState_CPoint(this IPCB_ShapeEdge_BSpline pcb_shapeedge_bsplineIntf, int argI) {
		return new(pcb_shapeedge_bsplineIntf.Internal_GetState_CPoint(argI) as ICoordPoint);
	}

	public static void SetState_CPoint(this IPCB_ShapeEdge_BSpline pcb_shapeedge_bsplineIntf, int argI, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_bsplineIntf.SetState_CPoint(argI,i);
	}
}
