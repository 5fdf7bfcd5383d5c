/*
 * Declares a dispatch callback interface with one method that receives the newly selected pins as
 * a single BSTR.
 */
using System.Runtime.InteropServices;

namespace SCH;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IModelEditorSelectionListener
{
	[DispId(503256)]
	void PinSelectionChanged([In][MarshalAs(UnmanagedType.BStr)] string argNewSelectedPins);
}
