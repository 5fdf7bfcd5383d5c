/*
 * Adds typed accessors to IVaultConfiguration that narrow the raw results of
 * Internal_DM_CurrentRevision and Internal_DM_ReleaseItem to the DXP item-revision and item
 * interfaces, returning null on a mismatch.
 */
namespace EDP
{
    public static class IVaultConfigurationHelper
    {
        public static DXP.IULB_ItemRevision DM_CurrentRevision(this IVaultConfiguration vaultconfigurationIntf)
        {
            var __wrappedRetVal = vaultconfigurationIntf.Internal_DM_CurrentRevision();
            return __wrappedRetVal as DXP.IULB_ItemRevision;
        }

        public static DXP.IULB_Item DM_ReleaseItem(this IVaultConfiguration vaultconfigurationIntf)
        {
            var __wrappedRetVal = vaultconfigurationIntf.Internal_DM_ReleaseItem();
            return __wrappedRetVal as DXP.IULB_Item;
        }
    }
}
