/*
 * Reads and writes the split plane held by a split plane region, passing it as object. The
 * getter's as cast returns null for a null result or one that is not an IPCB_SplitPlane.
 */
namespace PCB
{
    public static class IPCB_SplitPlaneRegionHelper
    {
        public static IPCB_SplitPlane GetState_SplitPlane(this IPCB_SplitPlaneRegion pcb_splitplaneregionIntf) {
            object result = pcb_splitplaneregionIntf.Internal_GetState_SplitPlane();
            return result as IPCB_SplitPlane;
        }

        public static void SetState_SplitPlane(this IPCB_SplitPlaneRegion pcb_splitplaneregionIntf, IPCB_SplitPlane argValue) {
            object argValueLocalVariable = argValue;
            pcb_splitplaneregionIntf.SetState_SplitPlane(argValueLocalVariable);
        }
    }
}
