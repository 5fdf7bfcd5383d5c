/*
 * Declares a dispatch interface over a BOM catalog whose items are addressed by catalog ID
 * strings. Internal_ methods return plain object and are hidden from IntelliSense by
 * EditorBrowsable(Never), so their results must be cast before use.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IActiveBomCatalog
{
    [DispId(520930)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindItem(string argCatalogId);

    [DispId(520931)]
    bool DeleteItem(string argCatalogId);

    [DispId(520932)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddCustomRow();

    [DispId(529200)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_AddAlternateItem(string argParentItemCatalogId, string argVaultGuid, string argItemGuid, string argRevisionGuid);
}
