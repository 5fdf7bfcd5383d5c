/*
 * Extends IVaultConfiguration with its current revision, narrowed to IULB_ItemRevision, and its
 * release item, narrowed to IULB_Item.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IVaultConfigurationHelper
    /// </summary>
    public static class  IVaultConfigurationHelper
    {
        /// <summary>DM_CurrentRevision</summary>
        /// <param name="vaultconfigurationIntf">IVaultConfiguration</para>
        /// <returns>IULB_ItemRevision</returns>
        public static
            IULB_ItemRevision
                DM_CurrentRevision(
                    this
                    IVaultConfiguration
                        vaultconfigurationIntf)
	    {
			// A null or non-IULB_ItemRevision result reaches the caller as null.
			return
			    vaultconfigurationIntf
			        .Internal_DM_CurrentRevision() as
			        IULB_ItemRevision;
        }
        /// <summary>DM_ReleaseItem</summary>
        /// <param name="vaultconfigurationIntf">IVaultConfiguration</para>
        /// <returns>IULB_Item</returns>
        public static IULB_Item
            DM_ReleaseItem(
                this
                IVaultConfiguration
                    vaultconfigurationIntf)
	    {
			// Same as-cast pattern; the result is null when it is not an IULB_Item.
			return
			    vaultconfigurationIntf
			        .Internal_DM_ReleaseItem() as IULB_Item;
        }
    }
}
