/*
 * Adds a direction flag to the layer iterator, read by GetForward and written by SetForward.
 * GetIndex returns the cursor's position as an int.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LayerListIterator : IPCB_LayerIterator
    {
        [DispId(0x7B498)] bool GetForward();
        [DispId(0x7B499)] void SetForward(bool argValue);
        [DispId(0x7B49A)] int GetIndex();
    }
}
