/*
 * Typed helpers for a sheet symbol. Line width and symbol type go to the interface as ints and
 * come back as TSize and TSheetSymbolType. The sheet file name and sheet name are cast to their
 * interfaces, and the library identifier kind is offered only as a getter.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_SheetSymbolHelper
    {
        public static  void SetState_LineWidth(this ISch_SheetSymbol sch_sheetsymbolIntf, TSize argValue)
        {
          int i = (int)argValue;
          sch_sheetsymbolIntf.SetState_LineWidth(i);
        }

        public static  TSize GetState_LineWidth(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
          return (TSize)
            (sch_sheetsymbolIntf.Internal_GetState_LineWidth() as int?);
        }

        public static  ISch_SheetFileName GetState_SchSheetFileName(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
          // Both name getters use as, so a missing or mismatched object becomes null.
          return sch_sheetsymbolIntf.Internal_GetState_SchSheetFileName()
            as ISch_SheetFileName;
        }

        public static  ISch_SheetName GetState_SchSheetName(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
          return sch_sheetsymbolIntf.Internal_GetState_SchSheetName()
            as ISch_SheetName;
        }

        public static  void SetState_SymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf, TSheetSymbolType argValue)
        {
          int i = (int)argValue;
          // SetState_SymbolType and ChangeSymbolType both send the enum's int, each to a different
          // interface method; the helpers themselves do nothing else.
          sch_sheetsymbolIntf.SetState_SymbolType(i);
        }

        public static  TSheetSymbolType GetState_SymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
          return (TSheetSymbolType)
            (sch_sheetsymbolIntf.Internal_GetState_SymbolType() as int?);
        }

        public static  TLibIdentifierKind GetState_LibIdentifierKind(this ISch_SheetSymbol sch_sheetsymbolIntf)
        {
          return (TLibIdentifierKind)
            (sch_sheetsymbolIntf.Internal_GetState_LibIdentifierKind() as int?);
        }

        public static  void ChangeSymbolType(this ISch_SheetSymbol sch_sheetsymbolIntf, TSheetSymbolType argType)
        {
          int i = (int)argType;
          sch_sheetsymbolIntf.ChangeSymbolType(i);
        }
    }
}
