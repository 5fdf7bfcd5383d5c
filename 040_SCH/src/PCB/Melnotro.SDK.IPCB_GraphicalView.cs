/*
 * Extension methods that convert typed arguments for a PCB graphical view into the forms the
 * interface calls take. A native device-context handle is wrapped as an object through
 * UIntPtrHelper.ToObject, and rectangles are cast to IRect. The view-mode enum travels as an Int32
 * in both directions. The two render methods share these conversion steps and differ only in the
 * transparency flag.
 */
using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_GraphicalView interface represents a pcb graphical view.
    ///
    /// </summary>
    public static class IPCB_GraphicalViewHelper
    {
        /// <summary>
        /// RenderToDC to the DC surfulls defined by argDestRect
        /// </summary>
        public static void RenderToDC(this IPCB_GraphicalView pcb_graphicalviewIntf, nuint argDC, System.Int32 argResX, System.Int32 argResY, DXP.Rect argDestRect, DXP.Rect argSrcRect)
        {
            System.Object dummy_argDC;
            DXP.IRect dummy_argDestRect;
            DXP.IRect dummy_argSrcRect;
            // The handle reaches the interface only as the object built by UIntPtrHelper.ToObject,
            // never as a raw nuint.
            dummy_argDC = UIntPtrHelper.ToObject((nuint)argDC);
            dummy_argDestRect = (IRect)argDestRect;
            dummy_argSrcRect = (IRect)argSrcRect;
            pcb_graphicalviewIntf.RenderToDC(dummy_argDC, argResX, argResY, dummy_argDestRect, dummy_argSrcRect);
        }

        public static TPCBViewMode GetState_ViewMode(this IPCB_GraphicalView pcb_graphicalviewIntf)
        {
            // The Int32 is cast straight to TPCBViewMode with no range check, so a value outside
            // the enum's members still produces an enum value.
            return (TPCBViewMode)pcb_graphicalviewIntf.Internal_GetState_ViewMode();
        }

        public static void SetState_ViewMode(this IPCB_GraphicalView pcb_graphicalviewIntf, TPCBViewMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            pcb_graphicalviewIntf.SetState_ViewMode(dummy_argValue);
        }

        /// <summary>
        /// RenderToDCTransparent to the DC surfulls defined by argDestRect
        /// </summary>
        public static void RenderToDCTransparent(this IPCB_GraphicalView pcb_graphicalviewIntf, nuint argDC, System.Int32 argResX, System.Int32 argResY, DXP.Rect argDestRect, DXP.Rect argSrcRect, bool argTransparent)
        {
            System.Object dummy_argDC;
            DXP.IRect dummy_argDestRect;
            DXP.IRect dummy_argSrcRect;
            dummy_argDC = UIntPtrHelper.ToObject((nuint)argDC);
            dummy_argDestRect = (IRect)argDestRect;
            dummy_argSrcRect = (IRect)argSrcRect;
            // argResX, argResY and argTransparent are passed through unchanged; only the handle
            // and rectangles are converted.
            pcb_graphicalviewIntf.RenderToDCTransparent(dummy_argDC, argResX, argResY, dummy_argDestRect, dummy_argSrcRect, argTransparent);
        }

    }

}
