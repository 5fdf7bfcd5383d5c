/*
 * FirstPart and NextPart cast each untyped part to IPCB_MeshPart, yielding null for any other
 * type.
 */
namespace PCB;

public static class IPCB_MeshPartIteratorHelper {
	public static IPCB_MeshPart? FirstPart(this IPCB_MeshPartIterator pcb_meshpartiteratorIntf) {
		return pcb_meshpartiteratorIntf.Internal_FirstPart() as IPCB_MeshPart;
	}

	public static IPCB_MeshPart? NextPart(this IPCB_MeshPartIterator pcb_meshpartiteratorIntf) {
		return pcb_meshpartiteratorIntf.Internal_NextPart() as IPCB_MeshPart;
	}
}
