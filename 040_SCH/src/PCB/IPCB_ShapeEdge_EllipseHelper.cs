/*
 * Reads, writes and fills the defining points of an ellipse edge: its center, minor point and
 * major point. Each read wraps the edge's point in a new CoordPoint, and each write passes an
 * ICoordPoint. Fill adds start and end points and a direction to describe part of the ellipse,
 * while FillClosed takes only the three defining points.
 */
namespace PCB;

public static class IPCB_ShapeEdge_EllipseHelper {
	public static CoordPoint GetState_MinorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf) {
		return new(pcb_shapeedge_ellipseIntf.Internal_GetState_MinorPt() as ICoordPoint);
	}

	public static CoordPoint GetState_MajorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf) {
		return new(pcb_shapeedge_ellipseIntf.Internal_GetState_MajorPt() as ICoordPoint);
	}

	public static CoordPoint GetState_Center(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf) {
		return new(pcb_shapeedge_ellipseIntf.Internal_GetState_Center() as ICoordPoint);
	}

	public static void SetState_MinorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_ellipseIntf.SetState_MinorPt(i);
	}

	public static void SetState_MajorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_ellipseIntf.SetState_MajorPt(i);
	}

	public static void SetState_Center(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_ellipseIntf.SetState_Center(i);
	}

	/// <summary>
	/// Passes the center, minor, major, start and end points in that order, then argClockWise.
	/// Unlike the circle's Fill, there is no radius or angle, so the extent is given by the points
	/// alone.
	/// </summary>
	public static void Fill(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argCenter, CoordPoint argMinorPt, CoordPoint argMajorPt, CoordPoint argStartPt, CoordPoint argEndPt, bool argClockWise) {
		ICoordPoint i = argCenter;
		ICoordPoint j = argMinorPt;
		ICoordPoint q = argMajorPt;
		ICoordPoint r = argStartPt;
		ICoordPoint s = argEndPt;
		pcb_shapeedge_ellipseIntf.Fill(i,j,q,r,s,argClockWise);
	}

	public static void FillClosed(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argCenter, CoordPoint argMinorPt, CoordPoint argMajorPt) {
		ICoordPoint i = argCenter;
		ICoordPoint j = argMinorPt;
		ICoordPoint q = argMajorPt;
		pcb_shapeedge_ellipseIntf.FillClosed(i,j,q);
	}
}
