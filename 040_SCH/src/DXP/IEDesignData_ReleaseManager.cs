/*
 * Declares the late-bound COM surface of a release manager. Every call is routed through IDispatch
 * by the DispId on each member, so those numbers, not the member order, must match the host
 * object. Vault, item and revision objects travel as IDispatch or generic COM interface pointers
 * typed as object, while identifiers travel as BSTR GUID strings. Several browse and release
 * methods return a bool and pass GUIDs, parameter strings or result lists back to the caller
 * through ref and out arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_ReleaseManager
{
	/// <summary>
	/// The three GUID strings are [In, Out] ref, so the caller's values are sent and the callee may
	/// overwrite them. argOptions is an ITransportSet, while the filter and initial-folder strings
	/// are input only.
	/// </summary>
	[DispId(1946)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseReleasedItems([MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argItemGUID, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argRevisionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argCaption, [MarshalAs(UnmanagedType.Interface)] [In] ITransportSet argOptions, [MarshalAs(UnmanagedType.BStr)] [In] string argContentTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argFolderTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argInitialFolderGUID);

	[DispId(1947)]
	void ShowItemView([MarshalAs(UnmanagedType.BStr)] [In] string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argItemGUID);

	[DispId(1948)]
	void ShowInVaultExplorer([MarshalAs(UnmanagedType.BStr)] [In] string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argFolderGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argItemGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argRevisionGUID);

	[DispId(1949)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void EditLifeCycleDefinitions([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault);

	[DispId(1950)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void EditRevisionNamingSchemes([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault);

	/// <summary>
	/// Returns a BSTR. argIncrementLevel is marshaled as a 32-bit integer, and argRevision is a
	/// plain COM interface pointer rather than an IDispatch.
	/// </summary>
	[DispId(1951)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetNextRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.I4)] [In] int argIncrementLevel, [MarshalAs(UnmanagedType.Interface)] [In] object argRevision);

	[DispId(1952)]
	void ManageComponentRelease();

	[DispId(1953)]
	void ReleaseLibrary([MarshalAs(UnmanagedType.BStr)] [In] string argDocumentPath);

	/// <summary>
	/// Takes the same path argument as ReleaseLibrary under its own DispId, plus argWasChanged.
	/// That flag crosses as a VARIANT_BOOL in both directions, so the caller's initial value is
	/// sent and whatever the callee writes comes back.
	/// </summary>
	[DispId(1954)]
	void ReleaseLibrary_1([MarshalAs(UnmanagedType.BStr)] [In] string argDocumentPath, [MarshalAs(UnmanagedType.VariantBool)] [In, Out] ref bool argWasChanged);

	[DispId(1955)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void ShowItemProperties([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.Interface)] [In] object argItem, [MarshalAs(UnmanagedType.Interface)] [In] object argRevision);

	/// <summary>
	/// Unlike BrowseReleasedItems, the item and revision arguments here are input-only interface
	/// pointers rather than ref strings, so only argVaultGUID can be written back to the caller.
	/// </summary>
	[DispId(2255)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseMultipleReleasedItems([MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argVaultGUID, [MarshalAs(UnmanagedType.Interface)] [In] object argItemGUID, [MarshalAs(UnmanagedType.Interface)] [In] object argRevisionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argCaption, [MarshalAs(UnmanagedType.Interface)] [In] ITransportSet argOptions, [MarshalAs(UnmanagedType.BStr)] [In] string argContentTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argFolderTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argInitialFolderGUID);

	[DispId(2484)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void ManagePermissions([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argItem, [MarshalAs(UnmanagedType.IDispatch)] [In] object argDataFolder, [MarshalAs(UnmanagedType.Interface)] [In] ITransportSet argFileTypeSet);

	/// <summary>
	/// Has exactly the same parameter list as BrowseReleasedItems but a different DispId, so the
	/// two are separate dispatch members and calling one never reaches the other.
	/// </summary>
	[DispId(2485)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool BrowseReleasedItemsSimple([MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argItemGUID, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argRevisionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argCaption, [MarshalAs(UnmanagedType.Interface)] [In] ITransportSet argOptions, [MarshalAs(UnmanagedType.BStr)] [In] string argContentTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argFolderTypeFilter, [MarshalAs(UnmanagedType.BStr)] [In] string argInitialFolderGUID);

	[DispId(2486)]
	void ShowInVaultExplorerExt([MarshalAs(UnmanagedType.BStr)] [In] string argVaultGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argFolderGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argItemGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argRevisionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argActiveAspect);

	/// <summary>
	/// argParameters is ref, so a parameter string goes in and the callee may return a different
	/// string in the same variable alongside the bool result.
	/// </summary>
	[DispId(2798)]
	bool ReleaseLibraryExt([MarshalAs(UnmanagedType.BStr)] [In] string argDocumentPath, [MarshalAs(UnmanagedType.BStr)] [In, Out] ref string argParameters);

	[DispId(3052)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void PermissionsForOperations([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault);

	/// <summary>
	/// Returns a bare IDispatch typed as object. Callers must cast it to the interface they need,
	/// and a wrong cast fails only at run time.
	/// </summary>
	[DispId(3343)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_CreateBatchRelease();

	/// <summary>
	/// All seven inputs are input only. The IInterfaceList result is an out parameter, so whatever
	/// the caller held in that variable beforehand is not sent to the callee.
	/// </summary>
	[DispId(4313)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool ReleaseLibrarySilent([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.BStr)] [In] string argDocumentPath, [MarshalAs(UnmanagedType.BStr)] [In] string argTargetFolderGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argDocumentKind, [MarshalAs(UnmanagedType.BStr)] [In] string argItemNamingScheme, [MarshalAs(UnmanagedType.BStr)] [In] string argLifeCycleDefinitionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argRevisionNamingSchemeGUID, [MarshalAs(UnmanagedType.Interface)] [Out] out IInterfaceList argReleaseResult);

	/// <summary>
	/// argErrMsg is out only and carries nothing in, so the bool return and that string are the
	/// only results.
	/// </summary>
	[DispId(4468)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool PrepareScript([MarshalAs(UnmanagedType.IDispatch)] [In] object argDirective, [MarshalAs(UnmanagedType.BStr)] [In] string argDocumentPath, [MarshalAs(UnmanagedType.BStr)] [In] string argDocumentKind, [MarshalAs(UnmanagedType.IDispatch)] [In] object argScript, [MarshalAs(UnmanagedType.BStr)] [Out] out string argErrMsg);

	[DispId(4580)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_CreateReleaseEntityData();

	/// <summary>
	/// Its DispId, 4579, is lower than Internal_CreateReleaseEntityData's 4580 even though it is
	/// declared after it. Dispatch goes by the number, so declaration order has no effect.
	/// </summary>
	[DispId(4579)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool ReleaseEntityList([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argEntityDataList, [MarshalAs(UnmanagedType.BStr)] [In] string argEntityKind, [MarshalAs(UnmanagedType.BStr)] [In] string argLifeCycleDefinitionGUID, [MarshalAs(UnmanagedType.BStr)] [In] string argRevisionNamingSchemeGUID, [MarshalAs(UnmanagedType.Interface)] [Out] out IInterfaceList argReleaseResult);
}
