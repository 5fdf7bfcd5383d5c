using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMelnotroLibrary
{
    [DispId(501725)]
    string GetState_Name();

    /// <summary>
    /// Path existence is checked against this library and returns a boolean instead of throwing.
    /// </summary>
    [DispId(501727)]
    bool PathExists(string argPath);
}
