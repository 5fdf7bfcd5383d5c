/*
 * Describes a user item as nine fields, each with a getter and a setter, invoked through IDispatch
 * by DispId. Getters use 2704–2712 and setters 2713–2721 in the same order, an offset of nine.
 * Names such as CreateByGUID and LastModifiedGUID differ from the project item's spellings, but
 * only the DispIds matter for binding.
 */
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedUserItem
{
    [DispId(2704)]
    string GetCreateByGUID();

    [DispId(2705)]
    double GetCREATEDAT();

    [DispId(2706)]
    string GetHRID();

    [DispId(2707)]
    double GetLastModifiedAt();

    [DispId(2708)]
    string GetLastModifiedGUID();

    [DispId(2709)]
    string GetProjectGUID();

    /// <summary>
    /// Links the user item to a project item by GUID string, the same key that the service's
    /// Internal_GetUserItemByProjectItem takes.
    /// </summary>
    [DispId(2710)]
    string GetProjectItemGUID();

    [DispId(2711)]
    int GetStatus();

    [DispId(2712)]
    string GetSVNRevision();

    [DispId(2713)]
    void SetCreateByGUID(string argValue);

    [DispId(2714)]
    void SetCreatedAt(double argValue);

    [DispId(2715)]
    void SetHRID(string argValue);

    [DispId(2716)]
    void SetLastModifiedAt(double argValue);

    [DispId(2717)]
    void SetLastModifiedGUID(string argValue);

    [DispId(2718)]
    void SetProjectGUID(string argValue);

    [DispId(2719)]
    void SetProjectItemGUID(string argValue);

    [DispId(2720)]
    void SetStatus(int argValue);

    [DispId(2721)]
    void SetSVNRevision(string argValue);

}
