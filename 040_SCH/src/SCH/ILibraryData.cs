/*
 * Declares a dispatch interface describing one data source. It gives the source's identity and
 * path strings, hidden enumeration and lookup calls that return untyped objects, and a list of key
 * fields read by index.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILibraryData
{
	[DispId(513864)]
	string Name();

	[DispId(513865)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_Kind();

	/// <summary>
	/// Neither Internal_First nor Internal_Next takes an argument. Any position between the two
	/// calls must therefore be kept by the server object, not by the caller.
	/// </summary>
	[DispId(513939)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_First();

	[DispId(513940)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Next();

	[DispId(514162)]
	string FilePath();

	[DispId(514267)]
	string GUID();

	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(514499)]
	object Internal_SubLibraryList();

	[DispId(514718)]
	bool Activated();

	/// <summary>
	/// KeyFieldCount pairs with GetKeyField, which takes an int index and returns the field as a
	/// BSTR.
	/// </summary>
	[DispId(514800)]
	int KeyFieldCount();

	[DispId(514801)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetKeyField([In] int argIndex);

	/// <summary>
	/// The GUID crosses as a BSTR string, not as a System.Guid.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(514806)]
	object Internal_FindComponentByGUID([In][MarshalAs(UnmanagedType.BStr)] string argGUID);

	[DispId(514864)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetVisibleColumns();
}
