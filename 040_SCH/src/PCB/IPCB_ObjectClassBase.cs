/*
 * Gathers the common object-class state: name, display name, super-class flag, member count and a
 * member kind stored as a raw int. Membership is handled only through untyped objects, by
 * AddMember, RemoveMember, RemoveAllMembers and IsMember. IsValidObjectKind tests the kind of an
 * object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ObjectClassBase : IPCB_Primitive
{
    /// <summary>
    /// The member kind is read by this hidden Internal_ getter and written by a setter with the
    /// plain name, and both use the host's int codes.
    /// </summary>
    [DispId(504749)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_MemberKind();

    [DispId(504750)]
    string GetState_Name();

    [DispId(504751)]
    string GetState_DisplayName();

    [DispId(504752)]
    bool GetState_SuperClass();

    [DispId(504753)]
    int GetState_MembersCount();

    [DispId(504754)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_MemberKind(int argValue);

    [DispId(504755)]
    void SetState_Name(string argValue);

    [DispId(504756)]
    void SetState_DisplayName(string argValue);

    [DispId(504757)]
    void SetState_SuperClass(bool argValue);

    [DispId(504758)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddMember(object argP);

    [DispId(504759)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveMember(object argP);

    [DispId(504760)]
    void RemoveAllMembers();

    [DispId(504761)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsMember(object argP);

    [DispId(504762)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsValidObjectKind(object argP);
}
