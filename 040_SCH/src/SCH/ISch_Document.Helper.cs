/*
 * Typed helpers for a schematic document. Sheet settings (border style, sheet style, orientation,
 * unit) are set as ints and read back by unboxing Internal_ values into their enums. Rectangles
 * come back as CoordRect and hit tests are cast to ISch_HitTest. Container objects are registered,
 * unregistered or located by passing them as object. The two interactive choosers round-trip a ref
 * Point or CoordRect through the interface type and rewrap the result so the caller's variable
 * holds the concrete type again.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_DocumentHelper
    {
        public static  void SetState_DocumentBorderStyle(this ISch_Document sch_documentIntf, TSheetDocumentBorderStyle argValue)
        {
          int i = (int)argValue;
          sch_documentIntf.SetState_DocumentBorderStyle(i);
        }

        public static  void SetState_SheetStyle(this ISch_Document sch_documentIntf, TSheetStyle argValue)
        {
          int i = (int)argValue;
          sch_documentIntf.SetState_SheetStyle(i);
        }

        public static  void SetState_WorkspaceOrientation(this ISch_Document sch_documentIntf, TSheetOrientation argValue)
        {
          int i = (int)argValue;
          sch_documentIntf.SetState_WorkspaceOrientation(i);
        }

        public static  void SetState_Unit(this ISch_Document sch_documentIntf, TUnit argValue)
        {
          int i = (int)argValue;
          sch_documentIntf.SetState_Unit(i);
        }

        public static  TSheetDocumentBorderStyle GetState_DocumentBorderStyle(this ISch_Document sch_documentIntf)
        {
          return (TSheetDocumentBorderStyle)
            (sch_documentIntf.Internal_GetState_DocumentBorderStyle() as int?);
        }

        public static  TSheetStyle GetState_SheetStyle(this ISch_Document sch_documentIntf)
        {
          return (TSheetStyle)
            (sch_documentIntf.Internal_GetState_SheetStyle() as int?);
        }

        public static  TSheetOrientation GetState_WorkspaceOrientation(this ISch_Document sch_documentIntf)
        {
          return (TSheetOrientation)
            (sch_documentIntf.Internal_GetState_WorkspaceOrientation() as int?);
        }

        public static  TUnit GetState_Unit(this ISch_Document sch_documentIntf)
        {
          return (TUnit)
            (sch_documentIntf.Internal_GetState_Unit() as int?);
        }

        /// <summary>
        /// Only a getter is offered for the unit system; it uses the same int? unboxing as
        /// GetState_Unit above.
        /// </summary>
        public static  TUnitSystem GetState_UnitSystem(this ISch_Document sch_documentIntf)
        {
          return (TUnitSystem)
            (sch_documentIntf.Internal_GetState_UnitSystem() as int?);
        }

        public static  CoordRect Graphical_VirtualRectangle(this ISch_Document sch_documentIntf)
        {
          // The ICoordRect returned by the document is passed to the CoordRect constructor, so
          // callers receive a CoordRect rather than the interface.
          return new CoordRect(
            sch_documentIntf.Internal_Graphical_VirtualRectangle() as ICoordRect
            );
        }

        public static  CoordRect BoundingRectangle_Selected(this ISch_Document sch_documentIntf)
        {
          return new CoordRect(
            sch_documentIntf.Internal_BoundingRectangle_Selected() as ICoordRect
            );
        }

        public static  void RegisterSchObjectInContainer(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
          // The container object is upcast to object for the call;
          // UnRegisterSchObjectFromContainer below does the same for removal.
          object i = argObject;
          sch_documentIntf.RegisterSchObjectInContainer(i);
        }

        public static  void UnRegisterSchObjectFromContainer(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
          object i = argObject;
          sch_documentIntf.UnRegisterSchObjectFromContainer(i);
        }

        public static  string ObjectReferenceZone(this ISch_Document sch_documentIntf, ISch_BasicContainer argObject)
        {
          object i = argObject;
          return sch_documentIntf.ObjectReferenceZone(i);
        }

        public static  ISch_HitTest CreateHitTest(this ISch_Document sch_documentIntf, THitTestMode argTestMode, Point argLocation)
        {
          // The mode enum is sent as an int and the Point as an IPoint; the result is cast with
          // as, so an unexpected type yields null.
          int i = (int)argTestMode;
          IPoint j = argLocation;
          return sch_documentIntf.Internal_CreateHitTest(i, j)
            as ISch_HitTest;
        }

        public static  int CountContextMenuObjects(this ISch_Document sch_documentIntf, TObjectSet argObjectSet)
        {
          // The object set is turned into a mask by SetHelper with a fixed second argument and
          // wrapped in a TransportSet, the same conversion ISch_IteratorHelper.AddFilter_ObjectSet
          // uses.
          ITransportSet i = new TransportSet(
            SetHelper<TObjectId>.GetSetMask(argObjectSet, 116)
            );
          return sch_documentIntf.CountContextMenuObjects(i);
        }

        public static  ISch_HitTest PopupMenuHitTest(this ISch_Document sch_documentIntf)
        {
          return sch_documentIntf.Internal_PopupMenuHitTest()
            as ISch_HitTest;
        }

        public static  bool ChooseLocationInteractively(this ISch_Document sch_documentIntf, ref Point argLocation, string argPrompt)
        {
          // The caller's Point is passed as an IPoint through a ref local, because the interface
          // method works on the interface type and may replace the value.
          IPoint i = argLocation;
          bool k = sch_documentIntf.ChooseLocationInteractively(ref i, argPrompt);
          // If the interface put back some other IPoint implementation, it is wrapped in a new
          // Point so the cast that follows gets a Point.
          if (!(i is Point))
          {
            i = new Point(i);
          }
          argLocation = (Point)(IPoint)i;
          // The bool from the interface is returned unchanged, and argLocation has already been
          // written back whether the result is true or false.
          return k;
        }

        public static  bool ChooseRectangleInteractively(this ISch_Document sch_documentIntf, ref CoordRect argRect, string argPrompt1, string argPrompt2)
        {
          ICoordRect i = argRect;
          bool j = sch_documentIntf.ChooseRectangleInteractively(ref i, argPrompt1, argPrompt2);
          // This uses the same rewrap as the location chooser: a CoordRect that comes back is
          // kept, and any other ICoordRect is passed to the CoordRect constructor first.
          if (!(i is CoordRect))
          {
            i = new CoordRect(i);
          }
          argRect = (CoordRect)(ICoordRect)i;
          return j;
        }
    }
}
