/*
 * Describes sharing of a search template, with the same six-field layout as
 * IEDMS_ManagedProjectSharing. Getters use 3865–3870 and setters 3871–3876, so each setter's
 * DispId is its getter's plus six.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_SearchTemplateSharing
{
    /// <summary>
    /// Access rights and trustee type are plain ints. No range or meaning is enforced in this
    /// interface.
    /// </summary>
    [DispId(3865)]
    int GetAccessRights();

    [DispId(3866)]
    double GetLastModifiedAt();

    [DispId(3867)]
    string GetObjectGUID();

    [DispId(3868)]
    string GetObjectType();

    [DispId(3869)]
    string GetTrusteeGUID();

    [DispId(3870)]
    int GetTrusteeType();

    [DispId(3871)]
    void SetAccessRights(int argValue);

    [DispId(3872)]
    void SetLastModifiedAt(double argValue);

    [DispId(3873)]
    void SetObjectGUID(string argValue);

    [DispId(3874)]
    void SetObjectType(string argValue);

    [DispId(3875)]
    void SetTrusteeGUID(string argValue);

    [DispId(3876)]
    void SetTrusteeType(int argValue);

}
