/*
 * Reads and writes a polygon connect style rule's connect style and relief angle. Reads cast the
 * rule's values to TPlaneConnectStyle and TPolygonReliefAngle, and writes pass the enums' int
 * values back.
 */
namespace PCB
{
    public static class IPCB_PolygonConnectStyleRuleHelper
    {
        static public TPlaneConnectStyle GetState_ConnectStyle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf)
        {
            // The casts are unchecked, so a value without a named member yields an unnamed enum
            // value rather than an error.
            return (TPlaneConnectStyle)pcb_polygonconnectstyleruleIntf.Internal_GetState_ConnectStyle();
        }
        static public TPolygonReliefAngle GetState_PolygonReliefAngle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf)
        {
            return (TPolygonReliefAngle)pcb_polygonconnectstyleruleIntf.Internal_GetState_PolygonReliefAngle();
        }
        static public void SetState_ConnectStyle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf, TPlaneConnectStyle argValue)
        {
            // The int local keeps the call on the rule's own member instead of this extension.
            int i = (int)argValue;
            pcb_polygonconnectstyleruleIntf.SetState_ConnectStyle(i);
        }
        static public void SetState_PolygonReliefAngle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf, TPolygonReliefAngle argValue)
        {
            int i = (int)argValue;
            pcb_polygonconnectstyleruleIntf.SetState_PolygonReliefAngle(i);
        }
    }
}
