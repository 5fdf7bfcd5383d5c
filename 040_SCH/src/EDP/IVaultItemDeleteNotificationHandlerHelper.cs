/*
 * Forwards before-delete and after-delete notifications for vault items to a handler. The vault is
 * passed as object and the item GUIDs as one unparsed string. This helper imposes no ordering
 * between the two calls.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IVaultItemDeleteNotificationHandlerHelper
	{
		public static void OnBeforeItemDelete(this EDP.IVaultItemDeleteNotificationHandler vaultitemdeletenotificationhandlerIntf, DXP.IEDMS_Vault argVault, System.String argItemGUIDs)
		{
			object i=(object)argVault;
			vaultitemdeletenotificationhandlerIntf.OnBeforeItemDelete(i, argItemGUIDs);
		}
		public static void OnAfterItemDelete(this EDP.IVaultItemDeleteNotificationHandler vaultitemdeletenotificationhandlerIntf, DXP.IEDMS_Vault argVault, System.String argItemGUIDs)
		{
			object i=(object)argVault;
			vaultitemdeletenotificationhandlerIntf.OnAfterItemDelete(i, argItemGUIDs);
		}
	}
}
