/*
 * Builds on the object-class base with string membership and hidden calls for integer-layer
 * membership. IsMember_1 takes a string, and its suffix keeps it apart from the base IsMember,
 * which takes an object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ObjectClass1 : IPCB_ObjectClassBase, IPCB_Primitive
{
    [DispId(506578)]
    void AddMemberByName(string argName);

    [DispId(506579)]
    bool IsMember_1(string argS);

    [DispId(506580)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsLayerMember(int argL);

    [DispId(506581)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddLayerMember(int argL);

    [DispId(506582)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveLayerMember(int argL);
}
