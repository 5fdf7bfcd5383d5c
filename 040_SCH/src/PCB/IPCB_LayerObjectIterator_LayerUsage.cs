/*
 * Extends the layer iterator with a UseInSingleLayerMode flag. Its setter's DispId, 0x81480, is
 * one below its getter's, 0x81481.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerObjectIterator_LayerUsage : IPCB_LayerIterator
    {
        [DispId(0x81481)] bool GetState_UseInSingleLayerMode();
        [DispId(0x81480)] void SetState_UseInSingleLayerMode(bool argValue);
    }
}
