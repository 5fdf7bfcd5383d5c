/*
 * Declares a dispatch interface, extending IDMObject, for reading and renaming a configuration by
 * a string name.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBaseConfiguration : IDMObject
{
    [DispId(500198)]
    string DM_Name();

    [DispId(513907)]
    void DM_SetName(string argValue);
}
