/*
 * Adds typed access to a primitive's paste and solder mask expansion modes, its expansion per mask
 * layer, and its shared union. Modes cross the interface as ints and are cast to and from
 * TMaskExpansionMode. Mask layers go in as an IV7_Layer taken from a V7_LayerBase, and the shared
 * union goes in as a plain object and comes back cast with as.
 */
namespace PCB
{
    public static class IPCB_Primitive2Helper
    {
        public static TMaskExpansionMode GetState_PasteMaskExpansionMode(this IPCB_Primitive2 pcb_primitive2Intf)
        {
            // The int is cast unchecked, so a value with no TMaskExpansionMode member still comes
            // through.
            int retValue = pcb_primitive2Intf.Internal_GetState_PasteMaskExpansionMode();

            return (TMaskExpansionMode)retValue;
        }
        public static TMaskExpansionMode GetState_SolderMaskExpansionMode(this IPCB_Primitive2 pcb_primitive2Intf)
        {
            int retValue = pcb_primitive2Intf.Internal_GetState_SolderMaskExpansionMode();

            return (TMaskExpansionMode)retValue;
        }
        public static void SetState_PasteMaskExpansionMode(this IPCB_Primitive2 pcb_primitive2Intf, TMaskExpansionMode argValue)
        {
            int argValue_I = (int)argValue;

            pcb_primitive2Intf.SetState_PasteMaskExpansionMode(argValue_I);
        }
        public static void SetState_SolderMaskExpansionMode(this IPCB_Primitive2 pcb_primitive2Intf, TMaskExpansionMode argValue)
        {
            int argValue_I = (int)argValue;

            pcb_primitive2Intf.SetState_SolderMaskExpansionMode(argValue_I);
        }

        public static int MaskExpansion(this IPCB_Primitive2 pcb_primitive2Intf, V7_LayerBase argMaskLayer)
        {
            // Passing an IV7_Layer binds the call to the primitive's own member, since an
            // interface value does not convert implicitly to V7_LayerBase and so cannot reach this
            // helper again.
            IV7_Layer argMaskLayer_I = argMaskLayer;

            var retValue = pcb_primitive2Intf.MaskExpansion(argMaskLayer_I);

            return retValue;
        }

        public static bool HasMaskExpansion(this IPCB_Primitive2 pcb_primitive2Intf, V7_LayerBase argMaskLayer)
        {
            IV7_Layer argMaskLayer_I = argMaskLayer;

            var retValue = pcb_primitive2Intf.HasMaskExpansion(argMaskLayer_I);

            return retValue;
        }

        public static IPCB_SharedUnion GetState_SharedUnion(this IPCB_Primitive2 pcb_primitive2Intf)
        {
            object retValue = pcb_primitive2Intf.Internal_GetState_SharedUnion();

            return (retValue as IPCB_SharedUnion);
        }
        public static void SetState_SharedUnion(this IPCB_Primitive2 pcb_primitive2Intf, IPCB_SharedUnion argValue)
        {
            object argValue_Ignored = argValue;

            pcb_primitive2Intf.SetState_SharedUnion(argValue_Ignored);
        }
    }
}
