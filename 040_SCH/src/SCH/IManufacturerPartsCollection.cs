/*
 * Declares a dispatch interface for an indexed collection: a count plus a hidden getter that takes
 * an int index and returns an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[ComImport]
public interface IManufacturerPartsCollection
{
	[DispId(521639)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetManufacturerPart([In] int argi);

	[DispId(521640)]
	int GetCount();
}
