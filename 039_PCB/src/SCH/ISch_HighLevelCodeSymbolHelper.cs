/*
 * Reads a high-level code symbol. It returns the top-level interface mode as a
 * THighLevelCodeInterfaceMode cast from int, and returns routines or memories by index, each
 * narrowed from object.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_HighLevelCodeSymbol.
    /// </summary>
    public static class ISch_HighLevelCodeSymbolHelper
    {
        public static THighLevelCodeInterfaceMode TopLevel_InterfaceMode(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf)
        {
            int Data = sch_highlevelcodesymbolIntf.Internal_TopLevel_InterfaceMode();
            return (THighLevelCodeInterfaceMode)Data;
        }
        /// <summary>
        /// The index argI is forwarded unchanged with no bounds check here, and a result that is
        /// not a routine is returned as null.
        /// </summary>
        public static ISch_HighLevelCodeRoutine GetState_SchRoutine(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf, int argI)
        {
            object Data = sch_highlevelcodesymbolIntf.Internal_GetState_SchRoutine(argI);
            return Data as ISch_HighLevelCodeRoutine;
        }
        public static ISch_HighLevelCodeMemory GetState_SchMemory(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf, int argI)
        {
            object Data = sch_highlevelcodesymbolIntf.Internal_GetState_SchMemory(argI);
            return Data as ISch_HighLevelCodeMemory;
        }
    }
}
