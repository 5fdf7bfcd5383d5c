/*
 * Returns the item at argIndex cast to IPCB_GeometryItem, or null for any other type.
 */
namespace PCB;

public static class IPCB_GeometryItemsHelper {
	public static IPCB_GeometryItem? Item(this IPCB_GeometryItems pcb_geometryitemsIntf, int argIndex) {
		return pcb_geometryitemsIntf.Internal_Item(argIndex) as IPCB_GeometryItem;
	}
}
