/*
 * Gives a mesh part typed access to its face iterator and validation result. The getters return
 * null on a type mismatch, and the setter passes the result in as an object.
 */
namespace PCB;

public static class IPCB_MeshPartHelper {
	public static IPCB_MeshFaceIterator? FaceIterator(this IPCB_MeshPart pcb_meshpartIntf) {
		return pcb_meshpartIntf.Internal_FaceIterator() as IPCB_MeshFaceIterator;
	}

	public static IPCB_ShapeValidationResult? GetState_ValiationResult(this IPCB_MeshPart pcb_meshpartIntf) {
		return pcb_meshpartIntf.Internal_GetState_ValiationResult() as IPCB_ShapeValidationResult;
	}

	public static void SetState_ValiationResult(this IPCB_MeshPart pcb_meshpartIntf, IPCB_ShapeValidationResult argValue) {
		object i = argValue;
		pcb_meshpartIntf.SetState_ValiationResult(i);
	}
}
