/*
 * Typed getters over a copper body. Each calls the matching Internal_ member, which returns a
 * plain object, and either as-casts it to a net, another copper body or a shape, or wraps it as a
 * layer.
 */
using ADCore;
using DXP;
using SV;

namespace PCB
{
    public static class IPCB_CopperBodyHelper
    {
        public static IPCB_Net GetState_Net(this IPCB_CopperBody pcb_copperbodyIntf)
        {
            object activeObject = pcb_copperbodyIntf.Internal_GetState_Net();
            return activeObject as IPCB_Net;
        }

        public static V7_LayerBase GetState_Layer(this IPCB_CopperBody pcb_copperbodyIntf)
        {
            object activeObject = pcb_copperbodyIntf.Internal_GetState_Layer();
            // A result that is not an SV.IV7_Layer becomes null inside the V7_LayerBase wrapper
            // instead of failing here.
            return new V7_LayerBase(activeObject as SV.IV7_Layer);
        }

        public static IPCB_CopperBody GetReferenceBody(this IPCB_CopperBody pcb_copperbodyIntf)
        {
            object activeObject = pcb_copperbodyIntf.Internal_GetReferenceBody();
            return activeObject as IPCB_CopperBody;
        }

        public static IPCB_CopperBodyShape GetState_Shape(this IPCB_CopperBody pcb_copperbodyIntf, int argIndex)
        {
            // argIndex is passed through unchecked, and a result that is not a shape comes back as
            // null.
            object activeObject = pcb_copperbodyIntf.Internal_GetState_Shape(argIndex);
            return activeObject as IPCB_CopperBodyShape;
        }
    }
}
