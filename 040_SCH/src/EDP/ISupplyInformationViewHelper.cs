/*
 * Marked obsolete; passes a vault, an item, an item revision and an aspect summary to the view's
 * SetState as four objects, in that order.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ISupplyInformationViewHelper
	{
		[System.Obsolete]
		public static void SetState(this EDP.ISupplyInformationView supplyinformationviewIntf, DXP.IEDMS_Vault argVault, DXP.IULB_Item argItem, DXP.IULB_ItemRevision argRevision, EDP.IVaultAspectSummary argAspectSummary)
		{
			object i=(object)argVault;
			object j=(object)argItem;
			object q=(object)argRevision;
			object r=(object)argAspectSummary;
			supplyinformationviewIntf.SetState(i, j, q, r);
		}
	}
}
