/*
 * Typed extension methods over IPCB_ComponentPainterView. Component, variant-option, layer and key
 * arguments are converted to the loosely typed form the view accepts. The dummy board the view
 * returns is cast back to IPCB_Board.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_ComponentPainterViewHelper
    {
      public static void SetComponentByHandle(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, IPCB_Component argComponent)
      {
        var argi1 = (object) argComponent;
        pcb_componentpainterviewIntf.SetComponentByHandle(argi1);
      }

      public static void SetVariantOption(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, EDP.IVariantOption argVariantOption)
      {
        var argi1 = (object) argVariantOption;
        pcb_componentpainterviewIntf.SetVariantOption(argi1);
      }

      /// <summary>
      /// The view's object is cast with as, so anything that is not an IPCB_Board comes back as
      /// null.
      /// </summary>
      public static IPCB_Board GetDummyBoard(this IPCB_ComponentPainterView pcb_componentpainterviewIntf)
      {
        var impl = pcb_componentpainterviewIntf.Internal_GetDummyBoard();
        return impl as IPCB_Board;
      }

      public static void SetVisibleLayer(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, V7_LayerBase argLayer, bool argbState)
      {
        // The layer object is cast to the IV7_Layer interface that the view's SetVisibleLayer
        // expects.
        var argi1 = (IV7_Layer) argLayer;
        pcb_componentpainterviewIntf.SetVisibleLayer(argi1, argbState);
      }

      /// <summary>
      /// SetHelper turns the shift-state set into a mask, which is wrapped in a TransportSet.
      /// argKey is passed by ref, so any change the view makes to the key reaches the caller.
      /// </summary>
      public static void KeyDown(this IPCB_ComponentPainterView pcb_componentpainterviewIntf,  ref ushort argKey, DXP.TShiftStateSet argShift)
      {
        var argi2 = (DXP.ITransportSet) new DXP.TransportSet(DXP.SetHelper<DXP.TShiftState>.GetSetMask(argShift, 0x9));
        pcb_componentpainterviewIntf.KeyDown(ref argKey, argi2);
      }

      /// <summary>
      /// Takes a library component rather than a board component, and forwards it to the view's
      /// separate SetComponentByHandle_1 entry point.
      /// </summary>
      public static void SetComponentByHandle_1(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, IPCB_LibComponent argComponent)
      {
        var argi1 = (object) argComponent;
        pcb_componentpainterviewIntf.SetComponentByHandle_1(argi1);
      }

    }
}
