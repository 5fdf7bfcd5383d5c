/*
 * Extends the layer iterator with a hidden Internal_LayerObject call. The call returns the current
 * layer as an untyped object, which callers must cast.
 */
using System.Runtime.InteropServices;


namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerObjectIterator : IPCB_LayerIterator
    {
        [DispId(0x7B753)] [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)] object Internal_LayerObject();
    }
}
