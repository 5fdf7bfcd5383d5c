/*
 * Gives a 3D shape collection typed calls. CopyTo passes the target collection in as an object.
 * The two mesh calls cast their untyped results with as, so each returns null when the result is
 * not an IPCB_3TorvoTraMesh.
 */
namespace PCB;

public static class IPCB_3DShapeCollectionHelper {
	public static void CopyTo(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf, IPCB_3DShapeCollection argOther) {
		object i = argOther;
		pcb_3dshapecollectionIntf.CopyTo(i);
	}

	public static IPCB_3TorvoTraMesh? GetState_MeshByPosition(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf, int argPos) {
		return pcb_3dshapecollectionIntf.Internal_GetState_MeshByPosition(argPos) as IPCB_3TorvoTraMesh;
	}

	public static IPCB_3TorvoTraMesh? AddMesh(this IPCB_3DShapeCollection pcb_3dshapecollectionIntf) {
		return pcb_3dshapecollectionIntf.Internal_AddMesh() as IPCB_3TorvoTraMesh;
	}
}
