/*
 * Creates a released item form: the form type enum is cast to int, the vault is widened to object,
 * and the result is cast to IReleasedItemForm with as.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IReleasedItemFormFactoryHelper
{
    public static IReleasedItemForm CreateReleasedItemForm(this IReleasedItemFormFactory releaseditemformfactoryIntf, TReleasedItemFormType argFormType, IEDMS_Vault argVault)
    {
        int
            inArgFormType = (int)(argFormType);
        object
            inArgVault = argVault;
        return releaseditemformfactoryIntf.Internal_CreateReleasedItemForm(inArgFormType, inArgVault) as IReleasedItemForm;
    }
}
}
