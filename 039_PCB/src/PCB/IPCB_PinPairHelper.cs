/*
 * Typed wrappers on a pin pair that pass primitives in as plain objects and cast object results
 * back to IPCB_Primitive, so a result of another type, or none, becomes null.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_PinPairHelper
    {
        public static IPCB_Primitive GetPrimitives(this IPCB_PinPair pcb_pinpairIntf, int argIndex)
        {
            // argIndex goes through with no range check here.
            object d = pcb_pinpairIntf.internal_GetPrimitives(argIndex);
            return d as IPCB_Primitive;
        }
        public static string GetPinPairItemDisplayName(this IPCB_PinPair pcb_pinpairIntf, IPCB_Primitive argPrim)
        {
            object d = argPrim;
            string res = pcb_pinpairIntf.GetPinPairItemDisplayName(d);
            return res;
        }
        public static IPCB_Primitive CastToPrimitive(this IPCB_PinPair pcb_pinpairIntf)
        {
            object d = pcb_pinpairIntf.internal_CastToPrimitive();
            return d as IPCB_Primitive;
        }
    }
}
