/*
 * Turns the container's untyped handle into a native-sized unsigned integer through
 * UIntPtrHelper.FromObject.
 */
namespace PCB;

public static class IPCB_LiveHandleContainerHelper {
	public static nuint GetHandle(this IPCB_LiveHandleContainer pcb_livehandlecontainerIntf) {
		return UIntPtrHelper.FromObject(pcb_livehandlecontainerIntf.Internal_GetHandle());
	}
}
