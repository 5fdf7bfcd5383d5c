/*
 * Two extension methods that return the vertical and horizontal tracks of a center dimension's
 * cross, each cast with as, so a failed cast gives null.
 */
namespace PCB
{
    public static class IPCB_CenterDimensionHelper
    {
        public static IPCB_Track Cross_Vertical_Track(this IPCB_CenterDimension pcb_centerdimensionIntf) {
            object result = pcb_centerdimensionIntf.Internal_Cross_Vertical_Track();
            return result as IPCB_Track;
        }

        public static IPCB_Track Cross_Horizontal_Track(this IPCB_CenterDimension pcb_centerdimensionIntf) {
            object result = pcb_centerdimensionIntf.Internal_Cross_Horizontal_Track();
            return result as IPCB_Track;
        }
    }
}
