/*
 * Gets and sets the split plane linked to a split plane region. Reads are cast with as, so a
 * result that is not an IPCB_SplitPlane becomes null, and writes pass the plane as object.
 */
namespace PCB
{
    public static class IPCB_SplitPlaneRegionHelper
    {
        static public PCB.IPCB_SplitPlane GetState_SplitPlane(this IPCB_SplitPlaneRegion pcb_splitplaneregionIntf)
        {
            return pcb_splitplaneregionIntf.Internal_GetState_SplitPlane() as IPCB_SplitPlane;
        }
        static public void SetState_SplitPlane(this IPCB_SplitPlaneRegion pcb_splitplaneregionIntf, PCB.IPCB_SplitPlane argValue)
        {
            object i = argValue;
            pcb_splitplaneregionIntf.SetState_SplitPlane(i);
        }
    }
}
