/*
 * Gets and sets a schematic symbol's orientation, IEEE symbol and line width. Setters send each
 * value as an integer, and getters cast the reported integer back without checking it.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_SymbolHelper
{
    public static void SetState_Orientation(this ISch_Symbol sch_symbolIntf, TRotationBy90 argValue)
    {
        int i = (int)argValue;
        sch_symbolIntf.SetState_Orientation(i);
    }

    /// <summary>
    /// This is the same TIeeeSymbol type used by the pin's symbol slots, so a value read from a pin
    /// can be passed here directly.
    /// </summary>
    public static void SetState_Symbol(this ISch_Symbol sch_symbolIntf, TIeeeSymbol argValue)
    {
        int i = (int)argValue;
        sch_symbolIntf.SetState_Symbol(i);
    }

    public static void SetState_LineWidth(this ISch_Symbol sch_symbolIntf, TSize argValue)
    {
        int i = (int)argValue;
        sch_symbolIntf.SetState_LineWidth(i);
    }

    public static TRotationBy90 GetState_Orientation(this ISch_Symbol sch_symbolIntf)
    {
        return (TRotationBy90)sch_symbolIntf.Internal_GetState_Orientation();
    }

    public static TIeeeSymbol GetState_Symbol(this ISch_Symbol sch_symbolIntf)
    {
        return (TIeeeSymbol)sch_symbolIntf.Internal_GetState_Symbol();
    }

    public static TSize GetState_LineWidth(this ISch_Symbol sch_symbolIntf)
    {
        return (TSize)sch_symbolIntf.Internal_GetState_LineWidth();
    }
}
