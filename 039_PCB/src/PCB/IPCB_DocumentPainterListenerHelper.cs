/*
 * Delivers painter events to an IPCB_DocumentPainterListener using typed arguments. The primitive
 * is passed on as a plain object and the degree of freedom as its int value. The method names
 * mirror a drag sequence (OnBeginDrag, OnDragging, OnEndDrag) plus OnClick and
 * OnDegreeOfFreedomChanged.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_DocumentPainterListenerHelper
    {
      public static double OnBeginDrag(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom)
      {
        // Assigns to object without a cast, which the language allows because any reference
        // converts to object implicitly. The effect matches the explicit casts used elsewhere.
        object argi1 = argPrim;
        var argi2 = (int) argDegreeOfFreedom;
        // The double the listener returns is handed back to the caller unchanged.
        double retval_0 = pcb_documentpainterlistenerIntf.OnBeginDrag(argi1, argi2);
        return retval_0;
      }

      public static void OnClick(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom)
      {
        var argi1 = (object) argPrim;
        var argi2 = (int) argDegreeOfFreedom;
        pcb_documentpainterlistenerIntf.OnClick(argi1, argi2);
      }

      /// <summary>
      /// argDist is forwarded unchanged, along with the primitive and the int degree of freedom.
      /// </summary>
      public static void OnDragging(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim, TDegreeOfFreedom argDegreeOfFreedom, double argDist)
      {
        var argi1 = (object) argPrim;
        var argi2 = (int) argDegreeOfFreedom;
        pcb_documentpainterlistenerIntf.OnDragging(argi1, argi2, argDist);
      }

      /// <summary>
      ///The Painter changes the degree of freedom while the mouse button is still down and user is dragging the mouse.
      /// </summary>
      /// <param name="pcb_documentpainterlistenerIntf"></param>
      /// <param name="argDegreeOfFreedom"></param>
      public static void OnDegreeOfFreedomChanged(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, TDegreeOfFreedom argDegreeOfFreedom)
      {
        var argi1 = (int) argDegreeOfFreedom;
        pcb_documentpainterlistenerIntf.OnDegreeOfFreedomChanged(argi1);
      }
      /// <summary>
      /// Only the primitive is passed; no degree of freedom is sent when a drag ends.
      /// </summary>
      public static void OnEndDrag(this IPCB_DocumentPainterListener pcb_documentpainterlistenerIntf, IPCB_Primitive argPrim)
      {
        var argi1 = (object) argPrim;
        pcb_documentpainterlistenerIntf.OnEndDrag(argi1);
      }

    }
}
