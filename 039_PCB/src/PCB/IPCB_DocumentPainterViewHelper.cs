/*
 * Typed extension methods for driving an IPCB_DocumentPainterView. They set its board, variant and
 * listener, add, update, focus and select primitives, and forward key presses and
 * degree-of-freedom changes. Arguments become plain objects, an int or a TransportSet before the
 * view is called. Returned objects are cast back to IPCB_Primitive or wrapped in a DXP.Rect.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_DocumentPainterViewHelper
    {
      public static void AddOrUpdatePrim(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
      {
        var argi1 = (object) argPrim;
        pcb_documentpainterviewIntf.AddOrUpdatePrim(argi1);
      }

      public static DXP.Rect ClientRect(this IPCB_DocumentPainterView pcb_documentpainterviewIntf)
      {
        var impl = pcb_documentpainterviewIntf.Internal_ClientRect();
        // The raw object is cast to DXP.IRect and wrapped in a new DXP.Rect value for the caller.
        return new DXP.Rect(impl as DXP.IRect);
      }

      public static IPCB_Primitive FocusedPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf)
      {
        var impl = pcb_documentpainterviewIntf.Internal_FocusedPrimitive();
        // The as cast yields null if the view's object is not an IPCB_Primitive.
        return impl as IPCB_Primitive;
      }

      public static void FocusPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
      {
        var argi1 = (object) argPrim;
        pcb_documentpainterviewIntf.FocusPrimitive(argi1);
      }

      public static void KeyDown(this IPCB_DocumentPainterView pcb_documentpainterviewIntf,  ref ushort argKey, DXP.TShiftStateSet argShift)
      {
        // Same conversion as the component painter's KeyDown: the shift state becomes a mask
        // inside a TransportSet, and argKey is passed by ref so the view may change it.
        var argi2 = (DXP.ITransportSet) new DXP.TransportSet(DXP.SetHelper<DXP.TShiftState>.GetSetMask(argShift, 0x9));
        pcb_documentpainterviewIntf.KeyDown(ref argKey, argi2);
      }

      /// <summary>
      ///Select one and only one primitive.  This method will deselect all other
      ///primitives on the board, so be careful when you use it.
      /// </summary>
      /// <param name="pcb_documentpainterviewIntf"></param>
      /// <param name="argPrim"></param>
      public static void SelectPrimitive(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Primitive argPrim)
      {
        var argi1 = (object) argPrim;
        pcb_documentpainterviewIntf.SelectPrimitive(argi1);
      }

      public static void SetBoard(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_Board argBoard)
      {
        var argi1 = (object) argBoard;
        pcb_documentpainterviewIntf.SetBoard(argi1);
      }

      public static void SetDegreeOfFreedom(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, TDegreeOfFreedom argDegreeOfFreedom)
      {
        // The degree of freedom crosses as an int, the same form the listener methods in this
        // namespace pass on.
        var argi1 = (int) argDegreeOfFreedom;
        pcb_documentpainterviewIntf.SetDegreeOfFreedom(argi1);
      }

      public static void SetDocumentPainterListener(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, IPCB_DocumentPainterListener argCameraMoveListener)
      {
        var argi1 = (object) argCameraMoveListener;
        // The listener is passed to the view as a plain object, whatever its runtime type.
        pcb_documentpainterviewIntf.SetDocumentPainterListener(argi1);
      }

      public static void SetVariant(this IPCB_DocumentPainterView pcb_documentpainterviewIntf, EDP.IProjectVariant argVariant)
      {
        // The project variant is forwarded as an object, without any cast to a view-specific type.
        var argi1 = (object) argVariant;
        pcb_documentpainterviewIntf.SetVariant(argi1);
      }

    }
}
