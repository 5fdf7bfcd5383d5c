/*
 * Typed getters for a pin pair tie point, returning its pad as IPCB_Pad2 and its pin pairs as
 * IInterfaceListEx; a result of another type becomes null.
 */
using System.Windows.Forms;

namespace PCB
{
    public static class IPCB_PinPairTiePointHelper
    {
        public static IPCB_Pad2 GetState_TiePointPad(this IPCB_PinPairTiePoint pcb_pinpairtiepointIntf)
        {
            object d = pcb_pinpairtiepointIntf.internal_GetState_TiePointPad();
            return d as IPCB_Pad2;
        }
        public static IInterfaceListEx GetState_PinPairs(this IPCB_PinPairTiePoint pcb_pinpairtiepointIntf)
        {
            object d = pcb_pinpairtiepointIntf.internal_GetState_PinPairs();
            return d as IInterfaceListEx;
        }
    }
}
