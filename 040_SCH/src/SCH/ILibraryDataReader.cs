/*
 * Declares a dispatch interface for reaching sources by index, loading or registering them from a
 * full file name, unregistering them by GUID, searching them, and handling files held in a virtual
 * store. Hidden methods return untyped objects that the caller must cast.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryDataReader
{
	/// <summary>
	/// Count and Internal_Get work as a pair. The index is a plain int, and the server decides
	/// which values are valid.
	/// </summary>
	[DispId(513868)]
	int Count();

	[DispId(513869)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_Get([In] int argIndex);

	/// <summary>
	/// Both calls take a full file name marshalled as a BSTR and return an untyped object.
	/// </summary>
	[DispId(514219)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_LoadLibrary([In][MarshalAs(UnmanagedType.BStr)] string argFullFileName);

	[DispId(514270)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_RegisterLibrary([In][MarshalAs(UnmanagedType.BStr)] string argFullFileName);

	/// <summary>
	/// Unregistering takes a GUID string rather than the file name that was used to register.
	/// </summary>
	[DispId(514271)]
	void UnregisterLibrary([In][MarshalAs(UnmanagedType.BStr)] string argGUID);

	/// <summary>
	/// Several library GUIDs travel in one BSTR. This signature does not define how they are
	/// separated.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(514280)]
	object Internal_SearchComponents([In][MarshalAs(UnmanagedType.BStr)] string argLibraryGUIDs, [In][MarshalAs(UnmanagedType.BStr)] string argText);

	[DispId(514479)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetComponentSymbolExtParameters([In][MarshalAs(UnmanagedType.BStr)] string argLibraryGUID, [In][MarshalAs(UnmanagedType.BStr)] string argComponentGUID);

	/// <summary>
	/// Both members report their result as a bool. ExportVFSFile copies from a source path to a
	/// destination path.
	/// </summary>
	[DispId(522016)]
	bool IsVFSFile([In][MarshalAs(UnmanagedType.BStr)] string argFilePath);

	[DispId(522017)]
	bool ExportVFSFile([In][MarshalAs(UnmanagedType.BStr)] string argSourceFilePath, [In][MarshalAs(UnmanagedType.BStr)] string argDestinationFilePath);
}
