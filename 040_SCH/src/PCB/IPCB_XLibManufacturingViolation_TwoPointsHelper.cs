/*
 * Reads the two points of a two-point violation, each narrowed to ICoordPoint and wrapped in a new
 * CoordPoint on every call. This is the same pattern as the point getters on
 * IPCB_ManufacturingViolation, applied to library-based violations.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingViolation_TwoPointsHelper
    {
        public static CoordPoint GetPoint1(this IPCB_XLibManufacturingViolation_TwoPoints pcb_xlibmanufacturingviolation_twopointsIntf /* this */)
        {
            return new CoordPoint(pcb_xlibmanufacturingviolation_twopointsIntf.Internal_GetPoint1() as ICoordPoint);
        }

        public static CoordPoint GetPoint2(this IPCB_XLibManufacturingViolation_TwoPoints pcb_xlibmanufacturingviolation_twopointsIntf /* this */)
        {
            return new CoordPoint(pcb_xlibmanufacturingviolation_twopointsIntf.Internal_GetPoint2() as ICoordPoint);
        }

    }
}
