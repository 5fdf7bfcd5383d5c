/*
 * Declares the COM interface for looking up files held in a local cache for vault item revisions.
 * It covers finding a revision's cached-files path, the first file of a given type and extension,
 * all cached files for a revision, and whether a revision is downloaded. Each call goes late-bound
 * through IDispatch by the DispId on the member, so the DispId, not the member's name, selects the
 * host method. Vaults and revisions cross as IDispatch pointers and strings as BSTRs. Results
 * typed object must be cast by the caller to the interface it expects.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDMS_VaultFileCache
	{
		[DispId(1847)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetItemRevisionCachedFilesPath([In, MarshalAs(UnmanagedType.IDispatch)] object argVault, [In, MarshalAs(UnmanagedType.IDispatch)] object argItemRevision, [In, MarshalAs(UnmanagedType.I4)] int argFileType);

		[DispId(1848)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_FindFirstFilePath([In, MarshalAs(UnmanagedType.IDispatch)] object argVault, [In, MarshalAs(UnmanagedType.IDispatch)] object argItemRevision, [In, MarshalAs(UnmanagedType.I4)] int argFileType, [In, MarshalAs(UnmanagedType.BStr)] string argFileExt);

		[DispId(1849)]
		string GetCacheBasePath();

		/// <summary>
		/// Names the revision by GUID string rather than by revision object. It also takes a
		/// transport flag set plus a callback and a context object, each passed across as a COM
		/// pointer.
		/// </summary>
		[DispId(1850)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetCachedFilesForItemRevision([In, MarshalAs(UnmanagedType.IDispatch)] object argVault, [In, MarshalAs(UnmanagedType.BStr)] string argItemRevisionGUID, [In, MarshalAs(UnmanagedType.Interface)] ITransportSet argFlags, [In, MarshalAs(UnmanagedType.IDispatch)] object argCallback, [In, MarshalAs(UnmanagedType.IDispatch)] object argContext);

	        [DispId(2333)]
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        bool IsRevisionDownloaded([In, MarshalAs(UnmanagedType.IDispatch)] object argVault, [In, MarshalAs(UnmanagedType.BStr)] string argItemRevisionGUID);

	        /// <summary>
	        /// Called by IEDMS_VaultFileCacheHelper (040); the host's DispIds for these two are not known.
	        /// </summary>
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_GetFilePathsForItemRevisions([In, MarshalAs(UnmanagedType.IDispatch)] object argVault, [In, MarshalAs(UnmanagedType.IDispatch)] object argItemRevisionList);

	        /// <summary>
	        /// Takes the same file type and extension arguments as Internal_FindFirstFilePath, but
	        /// names the vault and revision by GUID strings instead of passing them as objects.
	        /// </summary>
	        [EditorBrowsable(EditorBrowsableState.Never)]
	        object Internal_OfflineFindFirstFilePath([In, MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In, MarshalAs(UnmanagedType.BStr)] string argItemRevisionGUID, [In, MarshalAs(UnmanagedType.I4)] int argFileType, [In, MarshalAs(UnmanagedType.BStr)] string argFileExt);
	}
}
