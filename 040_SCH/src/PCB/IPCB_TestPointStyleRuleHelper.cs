/*
 * Reads and writes a test point style rule's grid origin and allowed sides. The origin is wrapped
 * in a new CoordPoint on reading and passed as ICoordPoint on writing. The allowed sides go
 * through SetHelper between TTestpointAllowedSideSet and a transport set.
 */
namespace PCB
{
    public static class IPCB_TestPointStyleRuleHelper
    {
        static public PCB.CoordPoint GetState_GridOrigin(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf)
        {
            return new CoordPoint(pcb_testpointstyleruleIntf.Internal_GetState_GridOrigin() as ICoordPoint);
        }
        static public PCB.TTestpointAllowedSideSet GetState_AllowedSide(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf)
        {
            // The getter and setter both pass 2 as the count to SetHelper, so keep them equal.
            return new TTestpointAllowedSideSet(DXP.SetHelper<PCB.TTestpointAllowedSide>.GetEnumSet(pcb_testpointstyleruleIntf.Internal_GetState_AllowedSide(),2));
        }
        static public void SetState_GridOrigin(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf, PCB.CoordPoint argValue)
        {
            ICoordPoint i = argValue;
            pcb_testpointstyleruleIntf.SetState_GridOrigin(i);
        }
        static public void SetState_AllowedSide(this IPCB_TestPointStyleRule pcb_testpointstyleruleIntf, PCB.TTestpointAllowedSideSet argValue)
        {
            DXP.ITransportSet i = new DXP.TransportSet(DXP.SetHelper<PCB.TTestpointAllowedSide>.GetSetMask(argValue,2));
            pcb_testpointstyleruleIntf.SetState_AllowedSide(i);
        }
    }
}
