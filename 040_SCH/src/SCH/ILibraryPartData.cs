/*
 * Declares a dispatch interface with a single call that returns a name string.
 */
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILibraryPartData
{
	[DispId(515034)]
	string Name();
}
