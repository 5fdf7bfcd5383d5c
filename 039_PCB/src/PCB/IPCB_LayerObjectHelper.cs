/*
 * Gives an IPCB_LayerObject's layer in two forms, a V7_LayerBase wrapper and a TV6_Layer enum, and
 * returns its layer stack cast to IPCB_LayerStackBase.
 */
namespace PCB
{
    public static class IPCB_LayerObjectHelper
    {
        public static V7_LayerBase V7_LayerID(this IPCB_LayerObject pcb_layerobjectIntf)
        {
            System.Object retval = pcb_layerobjectIntf.Internal_V7_LayerID();
            // The wrapper is built even if the cast gives null, so V7_LayerID never returns null.
            return new V7_LayerBase(retval as IV7_Layer);
        }

        public static TV6_Layer V6_LayerID(this IPCB_LayerObject pcb_layerobjectIntf)
        {
            System.Int32 retval = pcb_layerobjectIntf.Internal_V6_LayerID();
            return (TV6_Layer)retval;
        }

        public static IPCB_LayerStackBase LayerStack(this IPCB_LayerObject pcb_layerobjectIntf)
        {
            System.Object retval = pcb_layerobjectIntf.Internal_LayerStack();
            return retval as IPCB_LayerStackBase;
        }
    }
}
