using System;
using DXP;
using Cylelor.Collections;
using Cylelor.Collections.Interfaces;
using Cylelor.Common;
using Cylelor.Common.Interfaces;
using Cylelor.Controls;
using Cylelor.Controls.Interfaces;
using System.Drawing.Design;
using Cylelor.SDK.Interfaces.IEditor.Sch;
using Cylelor.SDK.Interfaces.IEditor.WaveSchComponents;
using Cylelor.SDK.Interfaces.General;
using Cylelor.Design.Interfaces;
using Cylelor.PCB.Interfaces;

namespace EDP
{
	public static class IVaultItemDeleteNotificationHandlerHelper
	{
		/// <summary>
		/// argItemGUIDs is a single string passed through unchanged, and the before and after hooks
		/// take the same arguments.
		/// </summary>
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
