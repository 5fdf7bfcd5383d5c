/*
 * Declares a COM dispatch interface for one mesh item that has a name and a layer given by name.
 * Its color, vertex and triangle lists come back as untyped objects. Calls go by the DispId
 * numbers, so those must match the host.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshItem
{
    [DispId(525947)]
    string GetName();

    [DispId(525922)]
    void SetName(string argValue);

    [DispId(525927)]
    string GetLayerName();

    [DispId(525925)]
    void SetLayerName(string argValue);

    /// <summary>
    /// The three Internal_ getters return plain object and are hidden from IntelliSense, so callers
    /// cast each result themselves.
    /// </summary>
    [DispId(525942)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetColorList();

    [DispId(525936)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetVertexList();

    [DispId(525934)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetTriangleList();
}
