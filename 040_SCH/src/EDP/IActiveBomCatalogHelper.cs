/*
 * Typed extension wrappers over the BOM catalog's Internal_ members. Each forwards its arguments
 * unchanged and narrows the returned object with as, so a result of another type comes back as
 * null instead of throwing.
 */
namespace EDP;

public static class IActiveBomCatalogHelper
{
    public static IActiveBomCatalogItem FindItem(this IActiveBomCatalog activebomcatalogIntf, string argCatalogId)
    {
        return activebomcatalogIntf.Internal_FindItem(argCatalogId) as IActiveBomCatalogItem;
    }

    public static IActiveBomCatalogItem AddCustomRow(this IActiveBomCatalog activebomcatalogIntf)
    {
        return activebomcatalogIntf.Internal_AddCustomRow() as IActiveBomCatalogItem;
    }

    public static IActiveBomCatalogItem AddAlternateItem(this IActiveBomCatalog activebomcatalogIntf, string argParentItemCatalogId, string argVaultGuid, string argItemGuid, string argRevisionGuid)
    {
        return activebomcatalogIntf.Internal_AddAlternateItem(argParentItemCatalogId, argVaultGuid, argItemGuid, argRevisionGuid) as IActiveBomCatalogItem;
    }
}
