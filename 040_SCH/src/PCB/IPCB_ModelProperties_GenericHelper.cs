/*
 * Returns the generic model's mesh part iterator cast with as, or null if the model returns
 * another type.
 */
namespace PCB;

public static class IPCB_ModelProperties_GenericHelper {
	public static IPCB_MeshPartIterator? MeshPartIterator(this IPCB_ModelProperties_Generic pcb_modelproperties_genericIntf) {
		return pcb_modelproperties_genericIntf.Internal_MeshPartIterator() as IPCB_MeshPartIterator;
	}
}
