/*
 * Converts a permitted layers rule's layer set to and from the transport set form using SetHelper.
 */
namespace PCB
{
    public static class IPCB_PermittedLayersRuleHelper
    {
        static public PCB.TV6_LayerSet GetState_PermittedLayers(this IPCB_PermittedLayersRule pcb_permittedlayersruleIntf)
        {
            // The getter and setter pass the same count, 83, to SetHelper. Change both together,
            // or the masks will disagree.
            return new TV6_LayerSet(DXP.SetHelper<PCB.TV6_Layer>.GetEnumSet(pcb_permittedlayersruleIntf.Internal_GetState_PermittedLayers(),83));
        }
        static public void SetState_PermittedLayers(this IPCB_PermittedLayersRule pcb_permittedlayersruleIntf, PCB.TV6_LayerSet argValue)
        {
            DXP.ITransportSet i = new DXP.TransportSet(DXP.SetHelper<PCB.TV6_Layer>.GetSetMask(argValue,83));
            pcb_permittedlayersruleIntf.SetState_PermittedLayers(i);
        }
    }
}
