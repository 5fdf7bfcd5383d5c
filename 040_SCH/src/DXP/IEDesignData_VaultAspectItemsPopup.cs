/*
 * Declares the late-bound COM interface behind a vault items popup. Edit and clone each pair a Can
 * method that returns a bool and takes vault, folder and revision with an action that takes the
 * same objects plus the item. Placing pairs CanPlaceItemRevision with PlaceItemRevision, both
 * taking only vault and revision. Popup and PopupEx share the same twelve leading arguments, and
 * PopupEx adds a parameter set. Every argument is input only, so the bool returns are the only
 * results.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_VaultAspectItemsPopup
{
	[DispId(2499)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void AddMenuItem([MarshalAs(UnmanagedType.IDispatch)] [In] object argMenuItem);

	[DispId(2803)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void EditItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argItem, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	[DispId(2804)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool CanEditItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	/// <summary>
	/// Unlike the single-item calls, the selected items and revisions cross as IUnknown rather than
	/// IDispatch, while Popup receives its selections as IDispatch.
	/// </summary>
	[DispId(2805)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void BatchEditItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentFolder, [MarshalAs(UnmanagedType.IUnknown)] [In] object argSelectedItems, [MarshalAs(UnmanagedType.IUnknown)] [In] object argSelectedRevisions);

	[DispId(3166)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool CanCloneItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	[DispId(3167)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void CloneItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argItem, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	/// <summary>
	/// argX and argY are 32-bit integers, argCurrentContentTypeFilter is the only string, and the
	/// three trailing flags are passed as VARIANT_BOOL.
	/// </summary>
	[DispId(3543)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void Popup([MarshalAs(UnmanagedType.I4)] [In] int argX, [MarshalAs(UnmanagedType.I4)] [In] int argY, [MarshalAs(UnmanagedType.IDispatch)] [In] object argOwner, [MarshalAs(UnmanagedType.IDispatch)] [In] object argGetFactories, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argSelectedItems, [MarshalAs(UnmanagedType.IDispatch)] [In] object argSelectedRevisions, [MarshalAs(UnmanagedType.BStr)] [In] string argCurrentContentTypeFilter, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argAllowEditing, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argIsSimpleMode, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argAllowPlace);

	/// <summary>
	/// The content type is identified by a BSTR GUID string, while the vault, folder and factory
	/// arguments are IDispatch objects.
	/// </summary>
	[DispId(3999)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void CreateAndEditItem([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.BStr)] [In] string argContentTypeGUID, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFactoty);

	[DispId(4051)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void PlaceItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	[DispId(4086)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool CanPlaceItemRevision([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);

	/// <summary>
	/// Identical to Popup up to argAllowPlace, with argParamSet appended as a plain COM interface
	/// pointer rather than an IDispatch.
	/// </summary>
	[DispId(4426)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void PopupEx([MarshalAs(UnmanagedType.I4)] [In] int argX, [MarshalAs(UnmanagedType.I4)] [In] int argY, [MarshalAs(UnmanagedType.IDispatch)] [In] object argOwner, [MarshalAs(UnmanagedType.IDispatch)] [In] object argGetFactories, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argSelectedItems, [MarshalAs(UnmanagedType.IDispatch)] [In] object argSelectedRevisions, [MarshalAs(UnmanagedType.BStr)] [In] string argCurrentContentTypeFilter, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argAllowEditing, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argIsSimpleMode, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argAllowPlace, [MarshalAs(UnmanagedType.Interface)] [In] object argParamSet);

	[DispId(4543)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void ExportData([MarshalAs(UnmanagedType.Interface)] [In] object argParamSet);

	/// <summary>
	/// argItems is marshaled as a generic COM interface pointer, not an IDispatch, and the bool
	/// return is the only result.
	/// </summary>
	[DispId(5550)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool CascadeDelete([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.Interface)] [In] object argItems);

	/// <summary>
	/// Its DispId, 4768, is lower than CascadeDelete's 5550 even though it is declared after it.
	/// The number, not the position, must match the host.
	/// </summary>
	[DispId(4768)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void ProcessRevisionRelations([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argAncestorRevision, [MarshalAs(UnmanagedType.IDispatch)] [In] object argCurrentRevision);
}
