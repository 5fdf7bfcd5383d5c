/*
 * Declares an index-based dispatch list of primitives that extends IObjectAPI. Entries can be
 * removed by int index through Delete or by object through Remove.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimitiveList : IObjectAPI
{
    // Primitive list
    [DispId(0x802D9)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_Get(int argIndex);

    [DispId(0x802DA)]
    int  GetCount();

    [DispId(0x802D6)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  Add(object argPrim);

    [DispId(0x802D7)]
    void  Delete(int argIndex);

    [DispId(0x81245)]
    void  ClearAll();

    [DispId(0x82046)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool  Contains(object argPrimitive);

    /// <summary>
    /// Remove and Contains take the primitive object itself rather than its position in the list.
    /// </summary>
    [DispId(0x82045)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void  Remove(object argPrimitive);
}
