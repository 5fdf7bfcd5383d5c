/*
 * Returns the PCB primitive involved in a single-primitive violation, narrowed to IPCB_Primitive
 * with as, so an object of another type reads as null.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingViolation_SinglePrimitiveHelper
    {
        public static IPCB_Primitive GetPCBPrimitive(this IPCB_XLibManufacturingViolation_SinglePrimitive pcb_xlibmanufacturingviolation_singleprimitiveIntf /* this */)
        {
            return pcb_xlibmanufacturingviolation_singleprimitiveIntf.Internal_GetPCBPrimitive() as IPCB_Primitive;
        }

    }
}
