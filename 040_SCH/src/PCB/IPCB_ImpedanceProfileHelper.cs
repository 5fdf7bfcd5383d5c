/*
 * Typed access to an impedance profile and the per-layer trace impedance entries it holds.
 * Creation and lookup by layer both take the same pair of a substack and a layer, while lookup by
 * index walks the entries by position. Substacks and entries go down as Object, and layers go down
 * through an implicit conversion to IV7_Layer. Results come back narrowed with as, so an object of
 * an unexpected type is null.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ImpedanceProfileHelper
    {
        /// <summary>
        /// The master layer stack is narrowed to IPCB_MasterLayerStack, and a different type yields
        /// null.
        /// </summary>
        public static IPCB_MasterLayerStack GetState_MasterLayerStack(this IPCB_ImpedanceProfile pcb_impedanceprofileIntf /* this */)
        {
            return pcb_impedanceprofileIntf.Internal_GetState_MasterLayerStack() as IPCB_MasterLayerStack;
        }

        public static IPCB_TraceImpedance CreateTraceImpedance(this IPCB_ImpedanceProfile pcb_impedanceprofileIntf /* this */, IPCB_LayerStack argSubstack, V7_LayerBase argLayer)
        {
            var argSubstack_Convert = argSubstack as Object;
            IV7_Layer argLayer_Convert = argLayer;
            // Whatever the profile creates is narrowed to IPCB_TraceImpedance; its substack and
            // layer can be read back through IPCB_TraceImpedanceHelper.
            return pcb_impedanceprofileIntf.Internal_CreateTraceImpedance(argSubstack_Convert, argLayer_Convert) as IPCB_TraceImpedance;
        }

        public static bool RemoveTraceImpedance(this IPCB_ImpedanceProfile pcb_impedanceprofileIntf /* this */, IPCB_TraceImpedance argTraceImpedance)
        {
            var argTraceImpedance_Convert = argTraceImpedance as Object;
            // The bool from the interface's own RemoveTraceImpedance is returned unchanged. The
            // Object argument keeps the call from binding back to this extension.
            return pcb_impedanceprofileIntf.RemoveTraceImpedance(argTraceImpedance_Convert);
        }

        public static IPCB_TraceImpedance GetTraceImpedanceByIndex(this IPCB_ImpedanceProfile pcb_impedanceprofileIntf /* this */, int argIndex)
        {
            // The index is passed to the profile unchecked, and its valid range lies behind the
            // interface.
            return pcb_impedanceprofileIntf.Internal_GetTraceImpedanceByIndex(argIndex) as IPCB_TraceImpedance;
        }

        public static IPCB_TraceImpedance GetTraceImpedanceForLayer(this IPCB_ImpedanceProfile pcb_impedanceprofileIntf /* this */, IPCB_LayerStack argSubstack, V7_LayerBase argLayer)
        {
            var argSubstack_Convert = argSubstack as Object;
            IV7_Layer argLayer_Convert = argLayer;
            // This takes the same substack and layer pair as CreateTraceImpedance, with the same
            // argument conversions.
            return pcb_impedanceprofileIntf.Internal_GetTraceImpedanceForLayer(argSubstack_Convert, argLayer_Convert) as IPCB_TraceImpedance;
        }

    }
}
