/*
 * Gives a pin pair manager typed calls to create, find, delete and classify pin pairs, to swap
 * pins and to create tie points. Every pin pair, primitive, net and list argument is passed as an
 * object. Every object result comes back through an as cast, so a creation or lookup that returns
 * another type reads as null.
 */
using DXP;

namespace PCB;

public static class IPCB_PinPairsManagerHelper {
	public static IPCB_PinPair? CreateFromPins(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IInterfaceList argPins) {
		object i = argPins;
		return pcb_pinpairsmanagerIntf.Internal_CreateFromPins(i) as IPCB_PinPair;
	}

	/// <summary>
	/// Builds a pair from argPins given as one string of descriptors, unlike CreateFromPins, which
	/// takes a list.
	/// </summary>
	public static IPCB_PinPair? CreateFromPinsDescriptors(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, string argPins) {
		return pcb_pinpairsmanagerIntf.Internal_CreateFromPinsDescriptors(argPins) as IPCB_PinPair;
	}

	public static void Delete(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_PinPair argPinPair) {
		object i = argPinPair;
		pcb_pinpairsmanagerIntf.Delete(i);
	}

	public static IPCB_PinPair? GetState_PinPairs(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, int argIndex) {
		return pcb_pinpairsmanagerIntf.Internal_GetState_PinPairs(argIndex) as IPCB_PinPair;

	}

	public static IPCB_PinPair? GetPinPairOf(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_Primitive argPrimitive) {
		object i = argPrimitive;
		return pcb_pinpairsmanagerIntf.Internal_GetPinPairOf(i) as IPCB_PinPair;
	}

	/// <summary>
	/// Takes the two pins and the net each pin had before the swap, passed in the order pin A, pin
	/// B, old net A, old net B. The returned list is null if it is not an IInterfaceList.
	/// </summary>
	public static IInterfaceList? SwapPins(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_Primitive argPinA, IPCB_Primitive argPinB, IPCB_Net argOldNetA, IPCB_Net argOldNetB) {
		object i = argPinA;
		object j = argPinB;
		object q = argOldNetA;
		object r = argOldNetB;
		return pcb_pinpairsmanagerIntf.Internal_SwapPins(i, j, q, r) as IInterfaceList;
	}

	public static void AssignPinPairClass(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IInterfaceList argPinPairs, string argClassName) {
		object i = argPinPairs;
		pcb_pinpairsmanagerIntf.AssignPinPairClass(i, argClassName);
	}

	/// <summary>
	/// Takes the same list of pin pairs as CreateTiePoints and returns only a bool.
	/// </summary>
	public static bool CanCreateTiePoints(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IInterfaceList argPinPairs) {
		object i = argPinPairs;
		return pcb_pinpairsmanagerIntf.CanCreateTiePoints(i);
	}

	public static IInterfaceList? CreateTiePoints(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IInterfaceList argPinPairs) {
		object i = argPinPairs;
		return pcb_pinpairsmanagerIntf.Internal_CreateTiePoints(i) as IInterfaceList;
	}
}
