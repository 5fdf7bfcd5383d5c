/*
 * Builds geometry for a primitive passed as an object and casts the result to IPCB_GeometryItems.
 * Any other type gives null.
 */
namespace PCB;

public static class IPCB_GeometryMakerHelper {
	public static IPCB_GeometryItems? BuildGeometry(this IPCB_GeometryMaker pcb_geometrymakerIntf, IPCB_Primitive argPrim) {
		object i = argPrim;
		return pcb_geometrymakerIntf.Internal_BuildGeometry(i) as IPCB_GeometryItems;
	}
}
