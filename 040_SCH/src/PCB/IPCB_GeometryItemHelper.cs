/*
 * Looks up a geometry item's data by layer and geometry type. The layer is converted to IV7_Layer
 * and the type to int, and a result of another type gives null.
 */
namespace PCB;

public static class IPCB_GeometryItemHelper {
	public static IPCB_GeometryLayerData? GetLayerData(this IPCB_GeometryItem pcb_geometryitemIntf, V7_LayerBase argLayer, TGeometryLayerType argGType) {
		IV7_Layer i = argLayer;
		int j = (int)argGType;
		return pcb_geometryitemIntf.Internal_GetLayerData(i,j) as IPCB_GeometryLayerData;
	}
}
