/*
 * Declares a dispatch interface with a single method that turns a configurator string into a
 * device name.
 */
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface INexusDeviceConfigurator
{
    [DispId(508816)]
    string GetDeviceName(string argConfiguratorString);
}
