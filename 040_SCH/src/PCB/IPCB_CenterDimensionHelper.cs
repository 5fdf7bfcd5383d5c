/*
 * Returns the vertical and horizontal tracks of a center dimension's cross, each cast from a plain
 * object to IPCB_Track and null if it is not one.
 */
namespace PCB
{
    public static class IPCB_CenterDimensionHelper
    {

        public static IPCB_Track Cross_Vertical_Track(this IPCB_CenterDimension pcb_centerdimensionIntf)
        {
            object retValue = pcb_centerdimensionIntf.Internal_Cross_Vertical_Track();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Cross_Horizontal_Track(this IPCB_CenterDimension pcb_centerdimensionIntf)
        {
            object retValue = pcb_centerdimensionIntf.Internal_Cross_Horizontal_Track();

            return (retValue as IPCB_Track);
        }
    }
}
