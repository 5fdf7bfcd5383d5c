/*
 * Reads and writes a routing via style rule's via style as TRouteVia. It casts the rule's value
 * unchecked when reading and passes the enum's int value when setting.
 */
namespace PCB
{
    public static class IPCB_RoutingViaStyleRuleHelper
    {
        static public TRouteVia GetState_ViaStyle(this IPCB_RoutingViaStyleRule pcb_routingviastyleruleIntf)
        {
            return (TRouteVia)pcb_routingviastyleruleIntf.Internal_GetState_ViaStyle();
        }
        static public void SetState_ViaStyle(this IPCB_RoutingViaStyleRule pcb_routingviastyleruleIntf, TRouteVia argValue)
        {
            int i = (int)argValue;
            pcb_routingviastyleruleIntf.SetState_ViaStyle(i);
        }
    }
}
