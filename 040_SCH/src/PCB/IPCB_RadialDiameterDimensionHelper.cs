/*
 * Returns the second arrow's two tracks and the third line's track of a radial diameter dimension,
 * each cast from a plain object to IPCB_Track. A result of another type, or none at all, reads as
 * null.
 */
namespace PCB
{
    public static class IPCB_RadialDiameterDimensionHelper
    {

        public static IPCB_Track Arrow2_Track1(this IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
        {
            object retValue = pcb_radialdiameterdimensionIntf.Internal_Arrow2_Track1();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Arrow2_Track2(this IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
        {
            object retValue = pcb_radialdiameterdimensionIntf.Internal_Arrow2_Track2();

            return (retValue as IPCB_Track);
        }
        public static IPCB_Track Line3_Track(this IPCB_RadialDiameterDimension pcb_radialdiameterdimensionIntf)
        {
            object retValue = pcb_radialdiameterdimensionIntf.Internal_Line3_Track();

            return (retValue as IPCB_Track);
        }
    }
}
