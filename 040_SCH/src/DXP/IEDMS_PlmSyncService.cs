/*
 * Pairs an inner id with an external id, one pair at a time or in bulk. Single lookups in either
 * direction return a string.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_PlmSyncService
{
    /// <summary>
    /// The bulk forms take and return untyped objects. The single-pair SetID and the two string
    /// lookups are the typed counterparts.
    /// </summary>
    [DispId(3902)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetIds(object argInnerIds, object argExternalIds);

    [DispId(3903)]
    void SetID(string argInnerId, string argExternalId);

    [DispId(3904)]
    string GetByInnerId(string argInnerId);

    [DispId(3905)]
    string GetByExternalId(string argExternalId);

    [DispId(3906)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetByInnerIds(object argInnerIds);

    [DispId(3907)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetByExternalIds(object argExternalIds);

}
