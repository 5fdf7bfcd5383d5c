/*
 * Gets and sets a high-level code entry's data type, entry type and role. Each setter converts its
 * enum to the integer the entry member takes. Each getter casts the entry's integer straight back
 * with no validation, so any value the entry reports is passed on as it is. The wrappers add no
 * caching, so every read goes to the entry.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_HighLevelCodeEntryHelper
{
    public static void SetState_DataType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeDataType argValue)
    {
        int i = (int)argValue;
        sch_highlevelcodeentryIntf.SetState_DataType(i);
    }

    public static void SetState_EntryType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeEntryType argValue)
    {
        int i = (int)argValue;
        sch_highlevelcodeentryIntf.SetState_EntryType(i);
    }

    public static THighLevelCodeDataType GetState_DataType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
    {
        return (THighLevelCodeDataType)sch_highlevelcodeentryIntf.Internal_GetState_DataType();
    }

    public static THighLevelCodeEntryType GetState_EntryType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
    {
        return (THighLevelCodeEntryType)sch_highlevelcodeentryIntf.Internal_GetState_EntryType();
    }

    /// <summary>
    /// Role follows the same integer round trip as data type and entry type.
    /// </summary>
    public static void SetState_Role(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeEntryRole argValue)
    {
        int i = (int)argValue;
        sch_highlevelcodeentryIntf.SetState_Role(i);
    }

    public static THighLevelCodeEntryRole GetState_Role(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
    {
        return (THighLevelCodeEntryRole)sch_highlevelcodeentryIntf.Internal_GetState_Role();
    }
}
