/*
 * Exposes a collection of mesh items addressed by index through dispatch. GetCount gives the size,
 * Add and Internal_Get pass untyped objects, and Delete and Clear remove entries.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshItemList
{
    [DispId(525919)]
    int GetCount();

    [DispId(525935)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argValue);

    [DispId(525941)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Get(int argIndex);

    [DispId(525929)]
    void Delete(int argIndex);

    [DispId(525933)]
    void Clear();
}
