/*
 * Declares the COM interface over the set of installed vaults. It lets a caller count them, fetch
 * one by index or GUID, create, add and remove vaults, open their configuration, discover vaults
 * on the LAN and report that a vault connected. GetInstalledVaultCount and
 * Internal_GetInstalledVault together let a caller walk the installed vaults by index. Every
 * member is invoked through IDispatch by its DispId.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDMS_VaultManager
	{
		[DispId(1840)]
		int GetInstalledVaultCount();

		[DispId(1841)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetInstalledVault([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1842)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetInstalledVaultByGUID([In, MarshalAs(UnmanagedType.BStr)] string argGUID);

		[DispId(1843)]
		void ConfigureInstalledVaults();

		[DispId(1844)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RemoveVault([In, MarshalAs(UnmanagedType.IDispatch)] object argVault);

		/// <summary>
		/// argWait crosses as a VARIANT_BOOL, where true is -1 and false is 0.
		/// </summary>
		[DispId(1845)]
		void DiscoverVaultsOnLAN([In, MarshalAs(UnmanagedType.VariantBool)] bool argWait);

		[DispId(1846)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetFirstEnterpriseVault();

	        /// <summary>
	        /// Returns the new vault as object. The vault type and its parameters each arrive as a
	        /// single BSTR, with no structure imposed at this layer.
	        /// </summary>
	        [DispId(2208)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_CreateVault([In, MarshalAs(UnmanagedType.BStr)] string argVaultTypeID, [In, MarshalAs(UnmanagedType.VariantBool)] bool argEnabled, [In, MarshalAs(UnmanagedType.BStr)] string argParameters);

	        [DispId(2209)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        void AddVault([In, MarshalAs(UnmanagedType.IDispatch)] object argVault);

	        [DispId(2210)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_GetEnterpriseVault();


	        [DispId(2332)]
	        void VaultConnected([In, MarshalAs(UnmanagedType.BStr)] string argVaultGUID);
	}
}
