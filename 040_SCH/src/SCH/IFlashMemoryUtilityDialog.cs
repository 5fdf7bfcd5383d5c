/*
 * Dispatch interface with one hidden call that shows the flash memory utility dialog for a device
 * link passed as an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFlashMemoryUtilityDialog
{
    [DispId(508736)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowFlashMemoryUtilityDialog(object argdeviceLink);
}
