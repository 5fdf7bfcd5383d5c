/*
 * Reads a tie point's pad and its pin pairs, casting them to IPCB_Pad2 and IInterfaceListEx with
 * as. Either one is null on a type mismatch.
 */
namespace PCB;

public static class IPCB_PinPairTiePointHelper {
	public static IPCB_Pad2? GetState_TiePointPad(this IPCB_PinPairTiePoint pcb_pinpairtiepointIntf) {
		return pcb_pinpairtiepointIntf.Internal_GetState_TiePointPad() as IPCB_Pad2;
	}

	public static IInterfaceListEx? GetState_PinPairs(this IPCB_PinPairTiePoint pcb_pinpairtiepointIntf) {
		return pcb_pinpairtiepointIntf.Internal_GetState_PinPairs() as IInterfaceListEx;
	}
}
