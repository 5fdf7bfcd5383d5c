/*
 * Works on a region shape's edges by index. Add and Insert take the edge type as an int and return
 * the resulting edge cast with as, or null if the region returns another type.
 */
namespace PCB;

public static class IPCB_RegionShape2Helper {
	public static IPCB_ShapeEdge? GetState_Edge(this IPCB_RegionShape2 pcb_regionshape2Intf, int argI) {
		return pcb_regionshape2Intf.Internal_GetState_Edge(argI) as IPCB_ShapeEdge;
	}

	public static IPCB_ShapeEdge? Add(this IPCB_RegionShape2 pcb_regionshape2Intf, TPCB_ShapeEdgeType argType) {
		int i = (int)argType;
		return pcb_regionshape2Intf.Internal_Add(i) as IPCB_ShapeEdge;
	}

	public static IPCB_ShapeEdge? Insert(this IPCB_RegionShape2 pcb_regionshape2Intf, int argIndex, TPCB_ShapeEdgeType argType) {
		int i = (int)argType;
		return pcb_regionshape2Intf.Internal_Insert(argIndex,i) as IPCB_ShapeEdge;
	}
}
