/*
 * Extension methods that pair each IPCB_SilkscreenClipperSettings setting with an enum: setters
 * send the enum's int value, and getters cast the untyped result of the matching Internal_ method
 * back to TOverlayLayerScope or TProcessAction. Layer scope and fill region action are handled the
 * same way.
 */
namespace PCB;

public static class IPCB_SilkscreenClipperSettingsHelper
{
    public static void SetLayerScope(this IPCB_SilkscreenClipperSettings pcb_silkscreenclippersettingsIntf, TOverlayLayerScope argValue)
    {
        int i = (int) argValue;
        pcb_silkscreenclippersettingsIntf.SetLayerScope(i);
    }
    
    public static TOverlayLayerScope GetLayerScope(this IPCB_SilkscreenClipperSettings pcb_silkscreenclippersettingsIntf)
    {
        return (TOverlayLayerScope) pcb_silkscreenclippersettingsIntf.Internal_GetLayerScope();
    }
    
    public static void SetFillRegionAction(this IPCB_SilkscreenClipperSettings pcb_silkscreenclippersettingsIntf, TProcessAction argValue)
    {
        int i = (int) argValue;
        pcb_silkscreenclippersettingsIntf.SetFillRegionAction(i);
    }
    
    public static TProcessAction GetFillRegionAction(this IPCB_SilkscreenClipperSettings pcb_silkscreenclippersettingsIntf)
    {
        return (TProcessAction) pcb_silkscreenclippersettingsIntf.Internal_GetFillRegionAction();
    }
}
