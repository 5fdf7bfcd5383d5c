/*
 * Typed getters and setters for a harness entry's side and text color, plus a lookup of the
 * harness connector that owns the entry.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_HarnessEntryHelper
{
    public static void SetState_Side(this ISch_HarnessEntry sch_harnessentryIntf, TLeftRightSide argValue)
    {
        int i = (int)argValue;
        sch_harnessentryIntf.SetState_Side(i);
    }

    public static void SetState_TextColor(this ISch_HarnessEntry sch_harnessentryIntf, int argValue)
    {
        // The color is a plain integer and is forwarded without conversion.
        int i = argValue;
        sch_harnessentryIntf.SetState_TextColor(i);
    }

    public static TLeftRightSide GetState_Side(this ISch_HarnessEntry sch_harnessentryIntf)
    {
        return (TLeftRightSide)sch_harnessentryIntf.Internal_GetState_Side();
    }

    public static int GetState_TextColor(this ISch_HarnessEntry sch_harnessentryIntf)
    {
        return sch_harnessentryIntf.Internal_GetState_TextColor();
    }

    public static ISch_HarnessConnector GetState_SchOwnerHarnessConnector(this ISch_HarnessEntry sch_harnessentryIntf)
    {
        // Null when the entry reports no owner, or an owner that is not a harness connector.
        return sch_harnessentryIntf.Internal_GetState_SchOwnerHarnessConnector() as ISch_HarnessConnector;
    }
}
