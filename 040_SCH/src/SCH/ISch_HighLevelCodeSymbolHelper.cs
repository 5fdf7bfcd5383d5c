/*
 * Typed access to a high-level code symbol's top-level interface mode, and to its routines and
 * memories by index.
 */
using DXP;
using EDP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_HighLevelCodeSymbolHelper
{
    public static THighLevelCodeInterfaceMode TopLevel_InterfaceMode(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf)
    {
        return (THighLevelCodeInterfaceMode)sch_highlevelcodesymbolIntf.Internal_TopLevel_InterfaceMode();
    }

    public static ISch_HighLevelCodeRoutine GetState_SchRoutine(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf, int argI)
    {
        // argI is forwarded unchanged; the result is null when the symbol returns nothing or an
        // object that is not a routine.
        return sch_highlevelcodesymbolIntf.Internal_GetState_SchRoutine(argI) as ISch_HighLevelCodeRoutine;
    }

    public static ISch_HighLevelCodeMemory GetState_SchMemory(this ISch_HighLevelCodeSymbol sch_highlevelcodesymbolIntf, int argI)
    {
        return sch_highlevelcodesymbolIntf.Internal_GetState_SchMemory(argI) as ISch_HighLevelCodeMemory;
    }
}
