/*
 * Gives a shape edge typed points and an edge type. Start, end and indexed sub points are read as
 * new CoordPoint wrappers over the edge's ICoordPoint results, but only the start and end points
 * can be written. The edge type is cast from an int with no range check.
 */
namespace PCB;

public static class IPCB_ShapeEdgeHelper {
	public static CoordPoint GetState_StartPt(this IPCB_ShapeEdge pcb_shapeedgeIntf) {
		return new(pcb_shapeedgeIntf.Internal_GetState_StartPt() as ICoordPoint);
	}

	public static CoordPoint GetState_EndPt(this IPCB_ShapeEdge pcb_shapeedgeIntf) {
		return new(pcb_shapeedgeIntf.Internal_GetState_EndPt() as ICoordPoint);
	}

	public static CoordPoint GetState_SubPt(this IPCB_ShapeEdge pcb_shapeedgeIntf, int argIndex) {
		return new(pcb_shapeedgeIntf.Internal_GetState_SubPt(argIndex) as ICoordPoint);
	}

	public static void SetState_StartPt(this IPCB_ShapeEdge pcb_shapeedgeIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedgeIntf.SetState_StartPt(i);
	}

	public static void SetState_EndPt(this IPCB_ShapeEdge pcb_shapeedgeIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedgeIntf.SetState_EndPt(i);
	}

	public static TPCB_ShapeEdgeType GetState_EdgeType(this IPCB_ShapeEdge pcb_shapeedgeIntf) {
		return (TPCB_ShapeEdgeType)pcb_shapeedgeIntf.Internal_GetState_EdgeType();
	}
}
