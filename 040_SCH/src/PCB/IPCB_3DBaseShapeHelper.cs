/*
 * Gives typed access to a 3D shape's primitive kind. The getter casts the shape's int result to
 * T3DPrimitiveKind, and the setter casts the enum back to an int.
 */
namespace PCB;

public static class IPCB_3DBaseShapeHelper {
	public static T3DPrimitiveKind GetState_PrimitiveKind(this IPCB_3DBaseShape pcb_3dbaseshapeIntf) {
		return (T3DPrimitiveKind)pcb_3dbaseshapeIntf.Internal_GetState_PrimitiveKind();
	}

	public static void SetState_PrimitiveKind(this IPCB_3DBaseShape pcb_3dbaseshapeIntf, T3DPrimitiveKind argValue) {
		int i = (int)argValue;
		pcb_3dbaseshapeIntf.SetState_PrimitiveKind(i);
	}
}
