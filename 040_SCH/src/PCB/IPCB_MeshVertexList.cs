/*
 * Holds IMeshVertex entries behind a count, a typed add and indexed get, delete and clear, all
 * invoked by DispId. The entries are typed, not object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshVertexList
{
    [DispId(525932)]
    int GetCount();

    [DispId(525923)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(IMeshVertex argValue);

    [DispId(525945)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMeshVertex Internal_Get(int argIndex);

    [DispId(525940)]
    void Delete(int argIndex);

    [DispId(525944)]
    void Clear();

    /// <summary>
    /// Returns the whole vertex list rendered as one string.
    /// </summary>
    [DispId(525964)]
    string GetAsString();
}
