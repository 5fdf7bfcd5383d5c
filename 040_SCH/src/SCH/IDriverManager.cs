/*
 * Dispatch interface with two hidden members that return untyped objects: one looks up a device
 * interface by its name, and the other returns all devices at once.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IDriverManager
{
    [DispId(504018)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDeviceInterface(string argDeviceName);

    [DispId(508407)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetAllDevices();
}
