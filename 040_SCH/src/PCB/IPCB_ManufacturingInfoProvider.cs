using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// Both calls return IPCB_ManufacturingInfo. The Async variant starts the same gathering of
    /// data without waiting for it to finish.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ManufacturingInfoProvider
    {
        /// <summary>
        /// Gets the manufacturing informations of the board. Returns IPCB_ManufacturingInfo.
        /// </summary>
        [DispId(522479)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetManufacturingInfo();

        /// <summary>
        /// Gets the manufacturing informations of the board asynchronously. Returns IPCB_ManufacturingInfo.
        /// </summary>
        [DispId(522480)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetManufacturingInfoAsync();
    }
}
