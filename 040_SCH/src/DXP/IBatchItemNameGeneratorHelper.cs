/*
 * Typed wrappers over IBatchItemNameGenerator. Each method that takes a vault widens it to object
 * and calls the interface member of the same name. The error getter narrows its untyped result
 * back to IStrings.
 */
namespace DXP;

public static class IBatchItemNameGeneratorHelper
{
    extension(IBatchItemNameGenerator batchitemnamegeneratorIntf)
    {
        public string? GetNextItemHRID(IEDMS_Vault argVault, string argSimpleScheme)
        {
            object i = argVault;
            return batchitemnamegeneratorIntf.GetNextItemHRID(i, argSimpleScheme);
        }

        public void RegisterSimpleScheme(IEDMS_Vault argVault, string argSimpleScheme, int argFirstIndex)
        {
            object i = argVault;
            batchitemnamegeneratorIntf.RegisterSimpleScheme(i, argSimpleScheme, argFirstIndex);
        }

        public void UnregisterSimpleScheme(IEDMS_Vault argVault, string argSimpleScheme)
        {
            object i = argVault;
            batchitemnamegeneratorIntf.UnregisterSimpleScheme(i, argSimpleScheme);
        }

        public IStrings? Get_Errors()
        {
            // The as cast yields null when the returned object is null or is not an IStrings.
            return batchitemnamegeneratorIntf.Internal_Get_Errors() as IStrings;
        }
    }
}
