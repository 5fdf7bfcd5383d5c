/*
 * Declares an index-based dispatch list of primitive groups. Entries are read through Internal_Get
 * as untyped objects and removed by int index.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimitiveGroups
{
    // Primitive groups list
    [DispId(0x81240)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_Get(int argIndex);

    [DispId(0x81243)]
    int  GetCount();

    [DispId(0x8123F)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  Add(object argPrimList);

    [DispId(0x81242)]
    void  Delete(int argIndex);

    [DispId(0x81244)]
    void  ClearAll();
}
