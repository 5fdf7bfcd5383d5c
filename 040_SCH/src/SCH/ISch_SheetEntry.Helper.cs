/*
 * Typed accessors for a sheet entry. Arrow style, side and I/O type are sent as ints and rebuilt
 * as TPortArrowStyle, TLeftRightSide and TPortIO. Text and harness colours stay ints in both
 * directions. The owning sheet symbol comes back cast to ISch_SheetSymbol.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_SheetEntryHelper
    {
        public static  void SetState_Style(this ISch_SheetEntry sch_sheetentryIntf, TPortArrowStyle argValue)
        {
          int i = (int)argValue;
          sch_sheetentryIntf.SetState_Style(i);
        }

        public static  void SetState_Side(this ISch_SheetEntry sch_sheetentryIntf, TLeftRightSide argValue)
        {
          int i = (int)argValue;
          sch_sheetentryIntf.SetState_Side(i);
        }

        public static  void SetState_IOType(this ISch_SheetEntry sch_sheetentryIntf, TPortIO argValue)
        {
          int i = (int)argValue;
          sch_sheetentryIntf.SetState_IOType(i);
        }

        public static  void SetState_TextColor(this ISch_SheetEntry sch_sheetentryIntf, int argValue)
        {
          int i = argValue;
          sch_sheetentryIntf.SetState_TextColor(i);
        }

        public static  TPortArrowStyle GetState_Style(this ISch_SheetEntry sch_sheetentryIntf)
        {
          return (TPortArrowStyle)
            (sch_sheetentryIntf.Internal_GetState_Style() as int?);
        }

        public static  TLeftRightSide GetState_Side(this ISch_SheetEntry sch_sheetentryIntf)
        {
          return (TLeftRightSide)
            (sch_sheetentryIntf.Internal_GetState_Side() as int?);
        }

        public static  TPortIO GetState_IOType(this ISch_SheetEntry sch_sheetentryIntf)
        {
          return (TPortIO)
            (sch_sheetentryIntf.Internal_GetState_IOType() as int?);
        }

        public static  int GetState_TextColor(this ISch_SheetEntry sch_sheetentryIntf)
        {
          // Colour getters still unbox through int?, so they throw on a null or non-int internal
          // value rather than returning zero.
          return (int)
            (sch_sheetentryIntf.Internal_GetState_TextColor() as int?);
        }

        public static  ISch_SheetSymbol GetState_OwnerSchSheetSymbol(this ISch_SheetEntry sch_sheetentryIntf)
        {
          // Returns null if the entry reports no owner or an object that is not an
          // ISch_SheetSymbol.
          return sch_sheetentryIntf.Internal_GetState_OwnerSchSheetSymbol()
            as ISch_SheetSymbol;
        }

        public static  void SetState_HarnessColor(this ISch_SheetEntry sch_sheetentryIntf, int argValue)
        {
          int i = argValue;
          // The harness colour is forwarded as-is, the same way as the text colour above.
          sch_sheetentryIntf.SetState_HarnessColor(i);
        }

        public static  int GetState_HarnessColor(this ISch_SheetEntry sch_sheetentryIntf)
        {
          return (int)
            (sch_sheetentryIntf.Internal_GetState_HarnessColor() as int?);
        }
    }
}
