/*
 * Typed wrappers over the pin pair manager for creating pin pairs from pins or descriptor text,
 * finding, deleting and classing them, swapping pins and building tie points. Each typed argument
 * goes to the interface upcast to object, and each object result is cast back with as, so an
 * unexpected type or null comes back as null rather than throwing. Bool and string results pass
 * through unchanged.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_PinPairsManagerHelper
    {
        public static IPCB_PinPair CreateFromPins(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, DXP.IInterfaceList argPins)
        {
            object d = argPins;
            object res = pcb_pinpairsmanagerIntf.internal_CreateFromPins(d);
            return res as IPCB_PinPair;
        }
        public static IPCB_PinPair CreateFromPinsDescriptors(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, string argPins)
        {
            // The descriptor string is forwarded as is, with no parsing or checks here.
            object d = pcb_pinpairsmanagerIntf.internal_CreateFromPinsDescriptors(argPins);
            return d as IPCB_PinPair;
        }
        public static void Delete(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_PinPair argPinPair)
        {
            object d = argPinPair;
            pcb_pinpairsmanagerIntf.Delete(d);
        }
        public static IPCB_PinPair GetState_PinPairs(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, int argIndex)
        {
            // argIndex is forwarded without a range check.
            object d = pcb_pinpairsmanagerIntf.internal_GetState_PinPairs(argIndex);
            return d as IPCB_PinPair;
        }
        public static IPCB_PinPair GetPinPairOf(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_Primitive argPrimitive)
        {
            object d = argPrimitive;
            object res = pcb_pinpairsmanagerIntf.internal_GetPinPairOf(d);
            // A null result means the interface returned nothing or something other than a pin
            // pair.
            return res as IPCB_PinPair;
        }
        public static DXP.IInterfaceList SwapPins(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, IPCB_Primitive argPinA, IPCB_Primitive argPinB, IPCB_Net argOldNetA, IPCB_Net argOldNetB)
        {
            object d = argPinA;
            object e = argPinB;
            object f = argOldNetA;
            object g = argOldNetB;
            // Argument order is pin A, pin B, old net of A, old net of B; swapping the two net
            // arguments would pair each pin with the other's net.
            object res = pcb_pinpairsmanagerIntf.internal_SwapPins(d, e, f, g);
            return res as DXP.IInterfaceList;
        }
        public static void AssignPinPairClass(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, DXP.IInterfaceList argPinPairs, string argClassName)
        {
            object d = argPinPairs;
            pcb_pinpairsmanagerIntf.AssignPinPairClass(d, argClassName);
        }
        public static bool CanCreateTiePoints(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, DXP.IInterfaceList argPinPairs)
        {
            object d = argPinPairs;
            // The bool result needs no cast, so it is returned as given.
            bool res = pcb_pinpairsmanagerIntf.CanCreateTiePoints(d);
            return res;
        }
        public static DXP.IInterfaceList CreateTiePoints(this IPCB_PinPairsManager pcb_pinpairsmanagerIntf, DXP.IInterfaceList argPinPairs)
        {
            object d = argPinPairs;
            object res = pcb_pinpairsmanagerIntf.internal_CreateTiePoints(d);
            // A result that is not a DXP.IInterfaceList comes back as null.
            return res as DXP.IInterfaceList;
        }
    }
}
