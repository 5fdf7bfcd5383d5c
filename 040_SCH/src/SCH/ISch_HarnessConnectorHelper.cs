/*
 * Typed access to a harness connector's line width, its connector type, and the location of its
 * master entry.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_HarnessConnectorHelper
{
    public static void SetState_LineWidth(this ISch_HarnessConnector sch_harnessconnectorIntf, TSize argValue)
    {
        int i = (int)argValue;
        sch_harnessconnectorIntf.SetState_LineWidth(i);
    }

    public static TSize GetState_LineWidth(this ISch_HarnessConnector sch_harnessconnectorIntf)
    {
        return (TSize)sch_harnessconnectorIntf.Internal_GetState_LineWidth();
    }

    public static ISch_HarnessConnectorType GetState_SchHarnessConnectorType(this ISch_HarnessConnector sch_harnessconnectorIntf)
    {
        return sch_harnessconnectorIntf.Internal_GetState_SchHarnessConnectorType() as ISch_HarnessConnectorType;
    }

    public static Point GetState_MasterEntryLocation(this ISch_HarnessConnector sch_harnessconnectorIntf)
    {
        // The interface returns an untyped point, which is cast to DXP.IPoint and wrapped in a new
        // DXP.Point; a failed cast passes null to that constructor.
        return new Point(sch_harnessconnectorIntf.Internal_GetState_MasterEntryLocation() as DXP.IPoint);
    }
}
