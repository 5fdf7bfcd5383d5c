/*
 * Gives a pin pair typed calls for its primitives by index, a display name for one of them, and
 * the pair itself as a primitive. Results come back through as casts, so a type mismatch yields
 * null.
 */
namespace PCB;

public static class IPCB_PinPairHelper {
	public static IPCB_Primitive? GetPrimitives(this IPCB_PinPair pcb_pinpairIntf, int argIndex) {
		return pcb_pinpairIntf.Internal_GetPrimitives(argIndex) as IPCB_Primitive;
	}

	public static string GetPinPairItemDisplayName(this IPCB_PinPair pcb_pinpairIntf, IPCB_Primitive argPrim) {
		object i = argPrim;
		return pcb_pinpairIntf.GetPinPairItemDisplayName(i);
	}

	public static IPCB_Primitive? CastToPrimitive(this IPCB_PinPair pcb_pinpairIntf) {
		return pcb_pinpairIntf.Internal_CastToPrimitive() as IPCB_Primitive;
	}
}
