/*
 * Declares the dispatch interface for comparing two boards within a numeric tolerance, and for
 * comparing two groups with the result returned as untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimitiveComparator
{
    // Returns true if identical, otherwise false. Parameters compared within
    // the tolerance are considered identical.
    [DispId(0x7BA13)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool  Compare(object argBoardA, object argBoardB, double argTolerance);

    /// <summary>
    /// argLayers is passed by ref and marshalled as an interface pointer, so the callee can return
    /// a different object in it; read it after the call.
    /// </summary>
    [DispId(0x7BCD0)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_CompareGroup(object argGroupA, object argGroupB, [MarshalAs(UnmanagedType.Interface)] ref object argLayers,
    object argPCBViewA, int argNumberOfCells, bool argBShowStatus, string argGroupADescription, string argGroupBDescription);
}
