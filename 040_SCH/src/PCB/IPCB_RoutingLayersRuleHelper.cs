/*
 * Reads and writes the bool a routing layers rule gives for one signal layer, passing the
 * V7_LayerBase argument as IV7_Layer.
 */
namespace PCB
{
    public static class IPCB_RoutingLayersRuleHelper
    {
        static public bool GetState_RoutingLayers(this IPCB_RoutingLayersRule pcb_routinglayersruleIntf, PCB.V7_LayerBase argSignalLayer)
        {
            IV7_Layer i = argSignalLayer;
            return pcb_routinglayersruleIntf.GetState_RoutingLayers(i);
        }
        /// <summary>
        /// Each call touches a single layer.
        /// </summary>
        static public void SetState_RoutingLayers(this IPCB_RoutingLayersRule pcb_routinglayersruleIntf, PCB.V7_LayerBase argSignalLayer, bool argValue)
        {
            IV7_Layer i = argSignalLayer;
            pcb_routinglayersruleIntf.SetState_RoutingLayers(i, argValue);
        }
    }
}
