/*
 * Extends IPCB_ObjectClass with a display name and a member count. Hidden calls take an integer
 * kind to count members of that kind or to look up a name by kind and index. IsMember_1 tests an
 * untyped object, beside the inherited IsMember that takes a string.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ObjectClass2 : IPCB_ObjectClass, IPCB_Primitive
{
    [DispId(506573)]
    string GetState_DisplayName();

    [DispId(506574)]
    int GetState_MembersCount();

    [DispId(506575)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsMember_1(object argP);

    [DispId(506576)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetState_MemberName_1(int argKind, int argI);

    [DispId(506577)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetState_MembersCountByKind(int argKind);
}
