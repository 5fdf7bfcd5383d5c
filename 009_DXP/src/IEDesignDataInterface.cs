/*
 * Declares a late-bound COM entry point into design data. It offers hidden getters and factories
 * that return untyped objects, dialogs that show or edit item and revision properties, and calls
 * that create items or fetch a revision for release. Most members take the vault as an untyped
 * first argument. Results come back through return values, out parameters, or a ref parameter
 * string that the call can overwrite.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDesignDataInterface
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1981)]
		object Internal_GetState_ReleaseManager();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1982)]
		object Internal_GetHWPartDocumentByPath(string argPath);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1983)]
		object Internal_GetPartChoiceListDocumentByPath(string argPath);

		[DispId(1984)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreateModel();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1985)]
		object Internal_GetGUIActions();

		[DispId(1986)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_CreatePreviewFrame();

		[DispId(1987)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ShowItemProperties(object argVault, object argItem, object argRevision);

		[DispId(1988)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ShowItemRevisionDifferences(object argVault, string argRevisionGUID1, string argRevisionGUID2);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1989)]
		void ShowRevisionProperties(object argVault, object argRevision);

		/// <summary>
		/// The bool result comes back together with the new item's GUID and its folder's GUID;
		/// [Out] marks both strings as output-only for marshaling.
		/// </summary>
		[DispId(1990)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool MakeNewItem(object argVault, object argItem, object argRevision, [Out] out string argNewItemGUID, [Out] out string argNewItemFolderGUID);

		[DispId(1991)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool UpdateRevision(object argVault, object argRevision);

		/// <summary>
		/// Most of the identifying values here are strings, while the vault, state and revision are
		/// passed as untyped objects.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1992)]
		object Internal_CreatePlannedRevision(object argVault, object argState, object argDItemRevision, string argCaption, string argReleasedItemId, string argncestorID, string argncestorGUID);

		/// <summary>
		/// Unlike MakeNewItem, this hands back the new item and revision as typed interfaces
		/// through out parameters rather than as GUID strings.
		/// </summary>
		[DispId(1993)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool CreateNewItem(object argVault, out IULB_Item argItem, out IULB_ItemRevision argRevision);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2033)]
		bool EditItemProperties(object argVault, object argItem, object argRevision);

		/// <summary>
		/// Takes the vault and the ancestor revision by GUID string, plus an integer increment
		/// level. It returns the revision as an object, while three out parameters report release
		/// notes, a flag saying whether an item revision is needed, and a list of item revisions.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2806)]
		object Internal_GetRevisionForRelease(string argVaultGUID, string argnAncestorRevisionGUID, string argComment, string argDescription, int argIncrementLevel, out string argReleaseNotes, out bool argNeedCreateItemRevision, out IInterfaceList argItemRevisionList);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(2500)]
		object Internal_GetVcsBasedProjectActions();

		/// <summary>
		/// Because argParameters is passed by ref, the call can write its reply into the same
		/// string the caller sent.
		/// </summary>
		[DispId(3053)]
		bool FreeBynaryUpload(ref string argParameters);

		/// <summary>
		/// Combines CreateNewItem's typed out item and revision with a ref parameter string that
		/// both carries input and can be rewritten.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(3138)]
		bool CreateNewItemExt(object argVault, ref string argParameters, [Out] out IULB_Item argItem, [Out] out IULB_ItemRevision argRevision);

		/// <summary>
		/// Returns nothing, so any result comes back only through the ref string.
		/// </summary>
		[DispId(3168)]
		void GetStateSelected(ref string argParameters);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(3254)]
		object Internal_GetRevisionAspectManager();
	}
}
