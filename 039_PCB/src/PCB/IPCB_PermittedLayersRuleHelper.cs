/*
 * Converts a permitted layers rule's layer set between TV6_LayerSet and the DXP transport set the
 * interface uses, through SetHelper<TV6_Layer>. Both directions pass the same constant, 83, to
 * SetHelper, so a change to one must be matched in the other.
 */
namespace PCB
{
    public static class IPCB_PermittedLayersRuleHelper
    {
        public static TV6_LayerSet GetState_PermittedLayers(this IPCB_PermittedLayersRule pcb_permittedlayersruleIntf) {
            DXP.ITransportSet result = pcb_permittedlayersruleIntf.Internal_GetState_PermittedLayers();
            return new TV6_LayerSet(DXP.SetHelper<TV6_Layer>.GetEnumSet(result, 83));
        }

        public static void SetState_PermittedLayers(this IPCB_PermittedLayersRule pcb_permittedlayersruleIntf, TV6_LayerSet argValue) {
            DXP.ITransportSet argValueLocalVariable = new DXP.TransportSet(DXP.SetHelper<TV6_Layer>.GetSetMask(argValue, 83));
            pcb_permittedlayersruleIntf.SetState_PermittedLayers(argValueLocalVariable);
        }
    }
}
