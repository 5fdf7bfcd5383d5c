/*
 * First and Next return the iterator's items cast to IPCB_Primitive with as. An item of any other
 * type, or no item, yields null.
 */
namespace PCB;

public static class IPCB_AccordinGraphicIteratorHelper {
	public static IPCB_Primitive? First(this IPCB_AccordinGraphicIterator pcb_accordingraphiciteratorIntf) {
		return pcb_accordingraphiciteratorIntf.Internal_First() as IPCB_Primitive;
	}

	public static IPCB_Primitive? Next(this IPCB_AccordinGraphicIterator pcb_accordingraphiciteratorIntf) {
		return pcb_accordingraphiciteratorIntf.Internal_Next() as IPCB_Primitive;
	}
}
