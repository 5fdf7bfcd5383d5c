/*
 * Typed access to a schematic symbol's orientation, symbol kind and line width. Setters cast
 * TRotationBy90, TIeeeSymbol and TSize to int for the symbol's int members, and getters cast the
 * Internal_ ints back to the same enums without checking them.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Symbol.
    /// </summary>
    public static class ISch_SymbolHelper
    {
        public static void SetState_Orientation(this ISch_Symbol sch_symbolIntf, TRotationBy90 argValue)
        {
            int arg1 = (int)argValue;
            
            sch_symbolIntf.SetState_Orientation(arg1);
        }
        public static void SetState_Symbol(this ISch_Symbol sch_symbolIntf, TIeeeSymbol argValue)
        {
            // The int conversion makes the call bind to the symbol's int member, since the enum
            // does not convert to int implicitly.
            int arg1 = (int)argValue;
            
            sch_symbolIntf.SetState_Symbol(arg1);
        }
        public static void SetState_LineWidth(this ISch_Symbol sch_symbolIntf, TSize argValue)
        {
            int arg1 = (int)argValue;
            
            sch_symbolIntf.SetState_LineWidth(arg1);
        }
        public static TRotationBy90 GetState_Orientation(this ISch_Symbol sch_symbolIntf)
        {
            int Data = sch_symbolIntf.Internal_GetState_Orientation();
            return (TRotationBy90)Data;
        }
        public static TIeeeSymbol GetState_Symbol(this ISch_Symbol sch_symbolIntf)
        {
            int Data = sch_symbolIntf.Internal_GetState_Symbol();
            return (TIeeeSymbol)Data;
        }
        public static TSize GetState_LineWidth(this ISch_Symbol sch_symbolIntf)
        {
            // Returns whatever int is stored as a TSize, even one that names no member.
            int Data = sch_symbolIntf.Internal_GetState_LineWidth();
            return (TSize)Data;
        }
    }
}
