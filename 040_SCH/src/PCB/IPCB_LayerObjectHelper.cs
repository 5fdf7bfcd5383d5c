/*
 * Turns a layer object's untyped Internal_ results into typed values: a V7_LayerBase wrapper, a
 * TV6_Layer enum and a layer stack interface. It also returns a display name chosen by a
 * TLayerNameDisplayMode, which is sent as its Int32 value.
 */
using DXP;
using System;

namespace PCB{
    public static class IPCB_LayerObjectHelper
    {
        // Methods
        public static PCB.V7_LayerBase V7_LayerID(this PCB.IPCB_LayerObject pcb_layerobjectIntf)
        {
            return new PCB.V7_LayerBase(pcb_layerobjectIntf.Internal_V7_LayerID() as PCB.IV7_Layer);
        }
        
        public static PCB.TV6_Layer V6_LayerID(this PCB.IPCB_LayerObject pcb_layerobjectIntf)
        {
            return (PCB.TV6_Layer)pcb_layerobjectIntf.Internal_V6_LayerID();
        }
        
        public static PCB.IPCB_LayerStackBase LayerStack(this PCB.IPCB_LayerObject pcb_layerobjectIntf)
        {
            // Cast with as, so a result that is not an IPCB_LayerStackBase comes back as null
            // rather than throwing.
            return pcb_layerobjectIntf.Internal_LayerStack() as PCB.IPCB_LayerStackBase;
        }        
        
        public static System.String GetState_LayerDisplayName(this PCB.IPCB_LayerObject pcb_layerobjectIntf, PCB.TLayerNameDisplayMode argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            return pcb_layerobjectIntf.GetState_LayerDisplayName(NrOfArgValue);
        }
    }
}
