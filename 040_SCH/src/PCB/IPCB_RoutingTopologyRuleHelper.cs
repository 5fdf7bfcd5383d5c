/*
 * Reads and writes a routing topology rule's topology as TNetTopology, converting from and to the
 * rule's int values. The getter's cast does not check the range.
 */
namespace PCB
{
    public static class IPCB_RoutingTopologyRuleHelper
    {
        static public TNetTopology GetState_Topology(this IPCB_RoutingTopologyRule pcb_routingtopologyruleIntf)
        {
            return (TNetTopology)pcb_routingtopologyruleIntf.Internal_GetState_Topology();
        }
        static public void SetState_Topology(this IPCB_RoutingTopologyRule pcb_routingtopologyruleIntf, TNetTopology argValue)
        {
            int i = (int)argValue;
            pcb_routingtopologyruleIntf.SetState_Topology(i);
        }
    }
}
