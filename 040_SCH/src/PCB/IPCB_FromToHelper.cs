/*
 * Reads a from-to's net and its from and to pads, casting each returned object to IPCB_Net or
 * IPCB_Pad so that a missing or differently typed result becomes null.
 */
namespace PCB
{
    public static class IPCB_FromToHelper
    {

        public static IPCB_Net GetNet(this IPCB_FromTo pcb_fromtoIntf)
        {
            object retValue = pcb_fromtoIntf.Internal_GetNet();

            return (retValue as IPCB_Net);
        }
        public static IPCB_Pad GetFromPad(this IPCB_FromTo pcb_fromtoIntf)
        {
            object retValue = pcb_fromtoIntf.Internal_GetFromPad();

            return (retValue as IPCB_Pad);
        }
        public static IPCB_Pad GetToPad(this IPCB_FromTo pcb_fromtoIntf)
        {
            object retValue = pcb_fromtoIntf.Internal_GetToPad();

            return (retValue as IPCB_Pad);
        }
    }
}
