/*
 * Declares a dispatch interface for one part record. It returns descriptive strings directly and
 * exposes datasheet URLs, parameters and supplier links through count-plus-index pairs, with
 * hidden getters that return untyped objects. Parameters can also be looked up by name.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface IManufacturerPart
{
	[DispId(521208)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetID();

	[DispId(521209)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProviderInfo();

	[DispId(521210)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetManufacturerName();

	[DispId(521211)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetManufacturerPartNumber();

	[DispId(521212)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetDescription();

	/// <summary>
	/// Compliance comes back as a BSTR rather than a bool, so callers must compare strings.
	/// </summary>
	[DispId(521213)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetIsRoHSCompliant();

	/// <summary>
	/// GetDatasheetUrlsCount pairs with GetDatasheetUrlAt, which takes an int index. The signature
	/// gives no range for that index.
	/// </summary>
	[DispId(521214)]
	int GetDatasheetUrlsCount();

	[DispId(521215)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetDatasheetUrlAt([In] int argi);

	[DispId(521216)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetImageURL();

	/// <summary>
	/// The hidden call returns the status as an int, while GetLifeCycleStatusName returns the same
	/// status as text.
	/// </summary>
	[DispId(521217)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetLifeCycleStatusID();

	[DispId(521218)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetLifeCycleStatusName();

	[DispId(521219)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetManufacturerAliases();

	[DispId(521220)]
	int GetSPNCount();

	[DispId(521221)]
	int GetParametersCount();

	/// <summary>
	/// Parameters are reached in two ways: by an int index bounded by GetParametersCount, or by a
	/// BSTR name. Both routes return an untyped object.
	/// </summary>
	[DispId(521222)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetParameterAt([In] int argi);

	[DispId(521223)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetParameterByName([In][MarshalAs(UnmanagedType.BStr)] string argName);

	[DispId(521224)]
	int GetSupplierLinksCount();

	[DispId(521225)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetSupplierLinkAt([In] int argi);
}
