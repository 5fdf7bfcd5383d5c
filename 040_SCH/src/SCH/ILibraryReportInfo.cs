/*
 * Extends IReportParameters with a title, a hidden iterator returned as an untyped object, and a
 * component count and list.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryReportInfo : IReportParameters
{
	[DispId(503364)]
	string GetTitle();

	[DispId(503365)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetLibraryIterator();

	[DispId(503366)]
	int GetComponentCount();

	/// <summary>
	/// The list comes back as a single string rather than a collection.
	/// </summary>
	[DispId(503367)]
	string GetComponentList();
}
