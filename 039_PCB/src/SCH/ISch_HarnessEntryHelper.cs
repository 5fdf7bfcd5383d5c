/*
 * Typed access to a harness entry. The side is cast between TLeftRightSide and int, the text
 * colour passes through as an int in both directions, and the owning harness connector is narrowed
 * from the object the entry returns.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_HarnessEntry.
    /// </summary>
    public static class ISch_HarnessEntryHelper
    {
        public static void SetState_Side(this ISch_HarnessEntry sch_harnessentryIntf, TLeftRightSide argValue)
        {
            int arg1 = (int)argValue;
            
            sch_harnessentryIntf.SetState_Side(arg1);
        }
        /// <summary>
        /// The colour is already an int, so it is handed over unchanged with no conversion or range
        /// check.
        /// </summary>
        public static void SetState_TextColor(this ISch_HarnessEntry sch_harnessentryIntf, int argValue)
        {
            int arg1 = argValue;
            
            sch_harnessentryIntf.SetState_TextColor(arg1);
        }
        public static TLeftRightSide GetState_Side(this ISch_HarnessEntry sch_harnessentryIntf)
        {
            int Data = sch_harnessentryIntf.Internal_GetState_Side();
            return (TLeftRightSide)Data;
        }
        public static int GetState_TextColor(this ISch_HarnessEntry sch_harnessentryIntf)
        {
            int Data = sch_harnessentryIntf.Internal_GetState_TextColor();
            return Data;
        }
        public static ISch_HarnessConnector GetState_SchOwnerHarnessConnector(this ISch_HarnessEntry sch_harnessentryIntf)
        {
            // A null result, or one that is not an ISch_HarnessConnector, becomes null.
            object Data = sch_harnessentryIntf.Internal_GetState_SchOwnerHarnessConnector();
            return Data as ISch_HarnessConnector;
        }
    }
}
