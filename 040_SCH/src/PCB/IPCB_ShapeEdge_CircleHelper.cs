/*
 * Sets up a circle edge as a closed circle or as an arc, and reads or writes its center. Every
 * point is passed as an ICoordPoint.
 */
namespace PCB;

public static class IPCB_ShapeEdge_CircleHelper {
	public static CoordPoint GetState_Center(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf) {
		return new(pcb_shapeedge_circleIntf.Internal_GetState_Center() as ICoordPoint);
	}

	public static void SetState_Center(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_circleIntf.SetState_Center(i);
	}

	/// <summary>
	/// A closed circle needs only a center and an int radius.
	/// </summary>
	public static void FillClosed(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argCenter, int argRadius) {
		ICoordPoint i = argCenter;
		pcb_shapeedge_circleIntf.FillClosed(i,argRadius);
	}

	/// <summary>
	/// The arc takes both end points, both angles and argClockWise for its direction. They are
	/// passed as given, with no check here that they agree with each other.
	/// </summary>
	public static void Fill(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argCenter, CoordPoint argStartPt, CoordPoint argEndPt, int argRadius, bool argClockWise, double argngleStart, double argngleEnd) {
		ICoordPoint i = argCenter;
		ICoordPoint j = argStartPt;
		ICoordPoint q = argEndPt;
		pcb_shapeedge_circleIntf.Fill(i,j,q,argRadius,argClockWise,argngleStart,argngleEnd);
	}
}
