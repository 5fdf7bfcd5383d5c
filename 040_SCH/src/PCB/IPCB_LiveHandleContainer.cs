using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    // Generic IDispatch Interface - Base ID 510179
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_LiveHandleContainer
    {
        /// <summary>
        ///  Internal getter.
        /// </summary>
        [DispId(510179)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetHandle();
    }
}
