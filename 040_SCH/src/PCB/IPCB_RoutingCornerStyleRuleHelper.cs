/*
 * Reads and writes a routing corner style rule's style as TCornerStyle. It casts from and to the
 * int values of the rule's own members without a range check.
 */
namespace PCB
{
    public static class IPCB_RoutingCornerStyleRuleHelper
    {
        static public TCornerStyle GetState_Style(this IPCB_RoutingCornerStyleRule pcb_routingcornerstyleruleIntf)
        {
            return (TCornerStyle)pcb_routingcornerstyleruleIntf.Internal_GetState_Style();
        }
        static public void SetState_Style(this IPCB_RoutingCornerStyleRule pcb_routingcornerstyleruleIntf, TCornerStyle argValue)
        {
            int i = (int)argValue;
            pcb_routingcornerstyleruleIntf.SetState_Style(i);
        }
    }
}
