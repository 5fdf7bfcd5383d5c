/*
 * Returns a catalog item's parameter list as IBomParameterList, or null when the underlying object
 * is some other type.
 */
namespace EDP;

public static class IActiveBomCatalogItemHelper
{
    public static IBomParameterList GetParameters(this IActiveBomCatalogItem activebomcatalogitemIntf)
    {
        return activebomcatalogitemIntf.Internal_GetParameters() as IBomParameterList;
    }
}
