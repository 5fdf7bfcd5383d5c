/*
 * Declares a read-only dispatch interface that returns three strings and one integer kind. Calls
 * bind by DispId rather than by name, so changing an attribute number breaks the link to the
 * server method even if the method name stays the same.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ILibraryComponent
{
	[DispId(503187)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_LibReference();

	[DispId(503188)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_LibraryName();

	[DispId(503189)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Get_LibraryIdentifier();

	[DispId(503190)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_Get_LibIdentifierKind();
}
