/*
 * Renders a graphical view through RenderToDC using DXP.Rect values, which are cast to DXP.IRect
 * for the destination and source rectangles. argDC and both resolutions pass through unchanged.
 */
namespace PCB {
    public static class IPCB_GraphicalViewHelper {
        public static void RenderToDC(this IPCB_GraphicalView pcb_graphicalviewIntf, uint argDC, int argResX, int argResY, DXP.Rect argDestRect, DXP.Rect argSrcRect) {
            DXP.IRect vargDestRect = (DXP.IRect)argDestRect;
            DXP.IRect vargSrcRect = (DXP.IRect)argSrcRect;
            pcb_graphicalviewIntf.RenderToDC(argDC, argResX, argResY, vargDestRect, vargSrcRect);
        }
    } // IPCB_GraphicalViewHelper
} // namespace
