/*
 * Describes one sharing entry on a project: access rights, a modification time, the shared object
 * and a trustee. Each has a getter and a setter, called through IDispatch by DispId. Getters use
 * 2652–2657 and setters 2658–2663 in matching order, the same layout as
 * IEDMS_SearchTemplateSharing at 3865–3876.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProjectSharing
{
    /// <summary>
    /// Access rights are an int, the same kind of value that the projects service's
    /// HasPermissionOnProject takes as argAccessRights.
    /// </summary>
    [DispId(2652)]
    int GetAccessRights();

    [DispId(2653)]
    double GetLastModifiedAt();

    [DispId(2654)]
    string GetObjectGUID();

    [DispId(2655)]
    string GetObjectType();

    [DispId(2656)]
    string GetTrusteeGUID();

    [DispId(2657)]
    int GetTrusteeType();

    [DispId(2658)]
    void SetAccessRights(int argValue);

    [DispId(2659)]
    void SetLastModifiedAt(double argValue);

    [DispId(2660)]
    void SetObjectGUID(string argValue);

    [DispId(2661)]
    void SetObjectType(string argValue);

    [DispId(2662)]
    void SetTrusteeGUID(string argValue);

    [DispId(2663)]
    void SetTrusteeType(int argValue);

}
