/*
 * Asks a vault aspect summary to show either the item properties or the full item details for a
 * vault, item and revision. Both methods pass the three arguments as objects, in the same order.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IVaultAspectSummaryHelper
	{
		public static void ShowItemProperties(this EDP.IVaultAspectSummary vaultaspectsummaryIntf, DXP.IEDMS_Vault argVault, DXP.IULB_Item argItem, DXP.IULB_ItemRevision argRevision)
		{
			object i=(object)argVault;
			object j=(object)argItem;
			object q=(object)argRevision;
			vaultaspectsummaryIntf.ShowItemProperties(i, j, q);
		}
		public static void ShowFullItemDetails(this EDP.IVaultAspectSummary vaultaspectsummaryIntf, DXP.IEDMS_Vault argVault, DXP.IULB_Item argItem, DXP.IULB_ItemRevision argRevision)
		{
			object i=(object)argVault;
			object j=(object)argItem;
			object q=(object)argRevision;
			vaultaspectsummaryIntf.ShowFullItemDetails(i, j, q);
		}
	}
}
