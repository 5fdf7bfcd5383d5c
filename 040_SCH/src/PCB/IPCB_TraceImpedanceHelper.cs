/*
 * Typed access to one trace impedance entry: its owning profile, its substack and layer, and its
 * top and bottom reference layers. Layers come back as a new V7_LayerBase around the as-narrowed
 * IV7_Layer and go down through an implicit conversion to IV7_Layer. Other objects are narrowed
 * with as. Only the reference layers have setters here, so the profile, substack and layer are
 * read-only.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_TraceImpedanceHelper
    {
        public static IPCB_ImpedanceProfile GetState_ImpedanceProfile(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */)
        {
            return pcb_traceimpedanceIntf.Internal_GetState_ImpedanceProfile() as IPCB_ImpedanceProfile;
        }

        public static IPCB_LayerStack GetState_SubStack(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */)
        {
            return pcb_traceimpedanceIntf.Internal_GetState_SubStack() as IPCB_LayerStack;
        }

        public static V7_LayerBase GetState_Layer(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */)
        {
            return new V7_LayerBase(pcb_traceimpedanceIntf.Internal_GetState_Layer() as IV7_Layer);
        }

        public static V7_LayerBase GetState_RefTopLayer(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */)
        {
            return new V7_LayerBase(pcb_traceimpedanceIntf.Internal_GetState_RefTopLayer() as IV7_Layer);
        }

        public static void SetState_RefTopLayer(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */, V7_LayerBase argValue)
        {
            // The top and bottom reference layers are set independently, and no check here ties
            // them to the substack or to each other.
            IV7_Layer argValue_Convert = argValue;
            pcb_traceimpedanceIntf.SetState_RefTopLayer(argValue_Convert);
        }

        public static V7_LayerBase GetState_RefBottomLayer(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */)
        {
            return new V7_LayerBase(pcb_traceimpedanceIntf.Internal_GetState_RefBottomLayer() as IV7_Layer);
        }

        public static void SetState_RefBottomLayer(this IPCB_TraceImpedance pcb_traceimpedanceIntf /* this */, V7_LayerBase argValue)
        {
            IV7_Layer argValue_Convert = argValue;
            pcb_traceimpedanceIntf.SetState_RefBottomLayer(argValue_Convert);
        }

    }
}
