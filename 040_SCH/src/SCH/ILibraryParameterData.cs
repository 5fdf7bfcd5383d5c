/*
 * Declares a dispatch interface that exposes one parameter's name, value and visibility.
 */
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ILibraryParameterData
{
	[DispId(513855)]
	string Name();

	[DispId(513856)]
	string Value();

	[DispId(514808)]
	bool IsVisible();
}
