/*
 * Holds IMeshTriangle entries behind a count, a typed add and indexed get, delete and clear, all
 * invoked by DispId. Unlike the mesh item list, entries here are typed rather than object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshTriangleList
{
    [DispId(525928)]
    int GetCount();

    [DispId(525921)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(IMeshTriangle argValue);

    [DispId(525924)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IMeshTriangle Internal_Get(int argIndex);

    [DispId(525920)]
    void Delete(int argIndex);

    [DispId(525939)]
    void Clear();

    /// <summary>
    /// Returns the whole list rendered as one string.
    /// </summary>
    [DispId(525963)]
    string GetAsString();
}
