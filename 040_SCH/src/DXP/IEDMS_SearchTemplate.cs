/*
 * Describes a search template as eight string or int fields. Getters use 3849–3856 and setters
 * 3857–3864 in the same order, an offset of eight. Dynamic parameters and the head are added later
 * on 5212–5215.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_SearchTemplate
{
    [DispId(3849)]
    string GetCreatedByGUID();

    [DispId(3850)]
    string GetGUID();

    [DispId(3851)]
    string GetHRID();

    [DispId(3852)]
    string GetShortcut();

    [DispId(3853)]
    int GetAccessType();

    [DispId(3854)]
    string GetComponentTypes();

    [DispId(3855)]
    string GetFolders();

    [DispId(3856)]
    string GetParameters();

    [DispId(3857)]
    void SetCreatedByGUID(string argValue);

    [DispId(3858)]
    void SetGUID(string argValue);

    [DispId(3859)]
    void SetHRID(string argValue);

    [DispId(3860)]
    void SetShortcut(string argValue);

    [DispId(3861)]
    void SetAccessType(int argValue);

    [DispId(3862)]
    void SetComponentTypes(string argValue);

    [DispId(3863)]
    void SetFolders(string argValue);

    [DispId(3864)]
    void SetParameters(string argValue);

    /// <summary>
    /// The later block lists getters first (5212–5213), then setters (5214–5215). The head's
    /// accessors pass an untyped object.
    /// </summary>
    [DispId(5212)]
    string GetDynamicParameters();

    [DispId(5213)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetHead();

    [DispId(5214)]
    void SetDynamicParameters(string argValue);

    [DispId(5215)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetHead(object argValue);

}
