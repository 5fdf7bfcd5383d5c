/*
 * Reads, writes and fills a parabola edge from its vertex and focus points. Each read is wrapped
 * in a new CoordPoint, and each write is passed as an ICoordPoint.
 */
namespace PCB;

public static class IPCB_ShapeEdge_ParabolaHelper {
	public static CoordPoint GetState_Vertex(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf) {
		return new(pcb_shapeedge_parabolaIntf.Internal_GetState_Vertex() as ICoordPoint);
	}

	public static CoordPoint GetState_Focus(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf) {
		return new(pcb_shapeedge_parabolaIntf.Internal_GetState_Focus() as ICoordPoint);
	}

	public static void SetState_Vertex(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_parabolaIntf.SetState_Vertex(i);
	}

	public static void SetState_Focus(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_shapeedge_parabolaIntf.SetState_Focus(i);
	}

	/// <summary>
	/// Takes the vertex, focus, start and end points in that order. Unlike the circle and ellipse
	/// edges, it has no closed form and no direction flag.
	/// </summary>
	public static void Fill(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argVertex, CoordPoint argFocus, CoordPoint argStartPt, CoordPoint argEndPt) {
		ICoordPoint i = argVertex;
		ICoordPoint j = argFocus;
		ICoordPoint q = argStartPt;
		ICoordPoint r = argEndPt;
		pcb_shapeedge_parabolaIntf.Fill(i,j,q,r);
	}
}
