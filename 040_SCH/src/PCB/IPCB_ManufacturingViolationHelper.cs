/*
 * Typed reads of one manufacturing violation: the rule kind it breaks, its layer and two points.
 * The layer and points are narrowed with as and wrapped in a new V7_LayerBase or CoordPoint on
 * each call. The rule kind is a plain cast to the same TPCB_ManufacturingRuleKind that
 * AddManufacturingRule takes.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingViolationHelper
    {
        public static TPCB_ManufacturingRuleKind GetRuleKind(this IPCB_ManufacturingViolation pcb_manufacturingviolationIntf /* this */)
        {
            return (TPCB_ManufacturingRuleKind)pcb_manufacturingviolationIntf.Internal_GetRuleKind();
        }

        public static V7_LayerBase GetLayerID(this IPCB_ManufacturingViolation pcb_manufacturingviolationIntf /* this */)
        {
            return new V7_LayerBase(pcb_manufacturingviolationIntf.Internal_GetLayerID() as IV7_Layer);
        }

        /// <summary>
        /// Point1 and Point2 are read separately, and nothing here orders or compares them.
        /// </summary>
        public static CoordPoint GetPoint1(this IPCB_ManufacturingViolation pcb_manufacturingviolationIntf /* this */)
        {
            return new CoordPoint(pcb_manufacturingviolationIntf.Internal_GetPoint1() as ICoordPoint);
        }

        public static CoordPoint GetPoint2(this IPCB_ManufacturingViolation pcb_manufacturingviolationIntf /* this */)
        {
            return new CoordPoint(pcb_manufacturingviolationIntf.Internal_GetPoint2() as ICoordPoint);
        }

    }
}
