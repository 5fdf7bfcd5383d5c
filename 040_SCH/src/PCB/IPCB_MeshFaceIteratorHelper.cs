/*
 * First and Next step through mesh faces, casting each one to IPCB_3TorvoTraMesh with as. They
 * yield null for any other type or when there is no face.
 */
namespace PCB;

public static class IPCB_MeshFaceIteratorHelper {
	public static IPCB_3TorvoTraMesh? First(this IPCB_MeshFaceIterator pcb_meshfaceiteratorIntf) {
		return pcb_meshfaceiteratorIntf.Internal_First() as IPCB_3TorvoTraMesh;
	}

	public static IPCB_3TorvoTraMesh? Next(this IPCB_MeshFaceIterator pcb_meshfaceiteratorIntf) {
		return pcb_meshfaceiteratorIntf.Internal_Next() as IPCB_3TorvoTraMesh;
	}
}
