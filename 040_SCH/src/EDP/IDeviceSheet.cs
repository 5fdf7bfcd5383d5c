/*
 * Late-bound interface with one call, bound by its DispId, that returns a file path string.
 */
namespace EDP;

using System.Runtime.InteropServices;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDeviceSheet
{
    [DispId(501703)]
    string Get_FilePath();
}
