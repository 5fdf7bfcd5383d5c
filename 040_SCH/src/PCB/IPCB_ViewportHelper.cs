/*
 * Reads and sets a viewport's rectangle as a CoordRect wrapped around an ICoordRect; the setter
 * passes the CoordRect on as an ICoordRect. Also gets the viewport's visible layers as an
 * IPCB_LayerSet, which is null if the returned object is of another type.
 */
namespace PCB
{
    public static class IPCB_ViewportHelper
    {
        public static CoordRect GetState_ViewportRect(this IPCB_Viewport pcb_viewportIntf)
        {
            object retValue = pcb_viewportIntf.Internal_GetState_ViewportRect();

            return new CoordRect(retValue as ICoordRect);
        }
        public static void SetState_ViewportRect(this IPCB_Viewport pcb_viewportIntf, CoordRect argValue)
        {
            ICoordRect argValue_I = argValue;

            pcb_viewportIntf.SetState_ViewportRect(argValue_I);
        }

        public static IPCB_LayerSet GetState_VisibleLayers(this IPCB_Viewport pcb_viewportIntf)
        {
            object retValue = pcb_viewportIntf.Internal_GetState_VisibleLayers();

            return (retValue as IPCB_LayerSet);
        }
    }
}
