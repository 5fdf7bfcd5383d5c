/*
 * Gives multiline text typed access to its inner text and its size. The size is wrapped in a new
 * CoordPoint on each read and passed back as an ICoordPoint on each write.
 */
namespace PCB;

public static class IPCB_MultilineTextHelper{
	public static IPCB_Text? GetState_Text(this IPCB_MultilineText pcb_multilinetextIntf) {
		return pcb_multilinetextIntf.Internal_GetState_Text() as IPCB_Text;
	}

	public static CoordPoint GetState_TextSize(this IPCB_MultilineText pcb_multilinetextIntf) {
		return new(pcb_multilinetextIntf.Internal_GetState_TextSize() as ICoordPoint);
	}

	public static void SetState_TextSize(this IPCB_MultilineText pcb_multilinetextIntf, CoordPoint argValue) {
		ICoordPoint i = argValue;
		pcb_multilinetextIntf.SetState_TextSize(i);
	}
}
