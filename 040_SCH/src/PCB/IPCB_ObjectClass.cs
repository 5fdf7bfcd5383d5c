/*
 * Describes an object class with a name, a super-class flag and a member kind stored as a raw int.
 * Members are added by name, by untyped object or by integer layer. IsMember checks a string, and
 * IsValidObjectKind checks an untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_ObjectClass : IPCB_Primitive
{
    [DispId(504733)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_MemberKind();

    [DispId(504734)]
    string GetState_Name();

    [DispId(504735)]
    bool GetState_SuperClass();

    /// <summary>
    /// Looks up one member name by the integer argI.
    /// </summary>
    [DispId(504736)]
    string GetState_MemberName(int argI);

    [DispId(504737)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_MemberKind(int argValue);

    [DispId(504738)]
    void SetState_Name(string argValue);

    [DispId(504739)]
    void SetState_SuperClass(bool argValue);

    [DispId(504740)]
    void AddMemberByName(string argName);

    [DispId(504741)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddMember(object argP);

    /// <summary>
    /// RemoveMember takes only the object form, so a member added by name has no remove-by-name
    /// call in this interface.
    /// </summary>
    [DispId(504742)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveMember(object argP);

    [DispId(504743)]
    void RemoveAllMembers();

    [DispId(504744)]
    bool IsMember(string argS);

    [DispId(504745)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsLayerMember(int argL);

    [DispId(504746)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddLayerMember(int argL);

    [DispId(504747)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemoveLayerMember(int argL);

    [DispId(504748)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsValidObjectKind(object argP);
}
