/*
 * Declares a COM dispatch interface that adds table and child queries to IReportParameters. Each
 * call is bound late through IDispatch by its DispId, so a DispId must match the server for the
 * call to reach the right method.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibObjectReportInfo : IReportParameters
{
	[DispId(503248)]
	int GetTableCount();

	/// <summary>
	/// Returns an untyped object that the caller must cast. The signature sets no range for the
	/// index, so the server decides which values are valid.
	/// </summary>
	[DispId(503249)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetTableInfo([In] int argIndex);

	[DispId(503250)]
	string GetChildrenTitle();

	[DispId(503251)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetChildrenIterator();
}
