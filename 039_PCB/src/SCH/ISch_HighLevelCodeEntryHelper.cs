/*
 * Converts a high-level code entry's data type, entry type and role between their enums and the
 * ints the entry stores. Each setter casts the enum to int before the call so it binds to the
 * entry's int member, and each getter casts the Internal_ int back. The three properties are set
 * through independent calls, and the wrappers need no call order.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_HighLevelCodeEntry.
    /// </summary>
    public static class ISch_HighLevelCodeEntryHelper
    {
        public static void SetState_DataType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeDataType argValue)
        {
            int arg1 = (int)argValue;
            
            sch_highlevelcodeentryIntf.SetState_DataType(arg1);
        }
        public static void SetState_EntryType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeEntryType argValue)
        {
            int arg1 = (int)argValue;
            
            sch_highlevelcodeentryIntf.SetState_EntryType(arg1);
        }
        public static THighLevelCodeDataType GetState_DataType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
        {
            // Any int comes back as a THighLevelCodeDataType without validation; for example, a
            // value of 7 with no matching member is returned as the unnamed value 7.
            int Data = sch_highlevelcodeentryIntf.Internal_GetState_DataType();
            return (THighLevelCodeDataType)Data;
        }
        public static THighLevelCodeEntryType GetState_EntryType(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
        {
            int Data = sch_highlevelcodeentryIntf.Internal_GetState_EntryType();
            return (THighLevelCodeEntryType)Data;
        }
        public static void SetState_Role(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf, THighLevelCodeEntryRole argValue)
        {
            int arg1 = (int)argValue;
            
            sch_highlevelcodeentryIntf.SetState_Role(arg1);
        }
        public static THighLevelCodeEntryRole GetState_Role(this ISch_HighLevelCodeEntry sch_highlevelcodeentryIntf)
        {
            int Data = sch_highlevelcodeentryIntf.Internal_GetState_Role();
            return (THighLevelCodeEntryRole)Data;
        }
    }
}
