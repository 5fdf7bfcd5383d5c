/*
 * Gives a mesh part a hidden face iterator and a validation-result state. Both are exchanged as
 * untyped objects through dispatch.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshPart
{
    [DispId(510518)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FaceIterator();

    /// <summary>
    /// The getter carries the Internal_ prefix and the setter keeps the plain name, but both are
    /// hidden from IntelliSense.
    /// </summary>
    [DispId(522641)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ValiationResult();

    [DispId(522642)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ValiationResult(object argValue);
}
