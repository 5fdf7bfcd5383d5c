/*
 * Gets and sets a test point style rule's grid origin and allowed sides. The origin crosses the
 * interface as ICoordPoint and comes back as a new CoordPoint. The allowed sides cross as a DXP
 * transport set, converted by SetHelper<TTestpointAllowedSide>.
 */
namespace PCB
{
    public static class IPCB_TestPointStyleRuleHelper
    {
        public static CoordPoint GetState_GridOrigin(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf) {
            object result = pcb_testpointstyleruleIntf.Internal_GetState_GridOrigin();
            return new CoordPoint(result as ICoordPoint);
        }

        public static TTestpointAllowedSideSet GetState_AllowedSide(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf) {
            DXP.ITransportSet result = pcb_testpointstyleruleIntf.Internal_GetState_AllowedSide();
            // The getter and the setter both pass 2 to SetHelper, so keep the two in step if
            // either changes.
            return new TTestpointAllowedSideSet(DXP.SetHelper<TTestpointAllowedSide>.GetEnumSet(result, 2));
        }

        public static void SetState_GridOrigin(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf, CoordPoint argValue) {
            ICoordPoint argValueLocalVariable = argValue;
            pcb_testpointstyleruleIntf.SetState_GridOrigin(argValueLocalVariable);
        }

        public static void SetState_AllowedSide(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf, TTestpointAllowedSideSet argValue) {
            DXP.ITransportSet argValueLocalVariable = new DXP.TransportSet(DXP.SetHelper<TTestpointAllowedSide>.GetSetMask(argValue, 2));
            pcb_testpointstyleruleIntf.SetState_AllowedSide(argValueLocalVariable);
        }
    }
}
