/*
 * Extends IPCB_LayerObject with a string ID and a getter and setter for a DisplayInSingleLayerMode
 * flag.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerObject2 : IPCB_LayerObject
    {
        [DispId(0x7F1E1)] string ID();
        [DispId(0x7F8D1)] bool GetState_DisplayInSingleLayerMode();
        [DispId(0x7F8D2)] void SetState_DisplayInSingleLayerMode(bool argValue);
    }
}
