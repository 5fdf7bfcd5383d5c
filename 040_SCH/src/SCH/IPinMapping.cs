/*
 * Treats a pin mapping as a BSDL object that exposes pin name and pin number as strings, plus a
 * hidden accessor that returns the scan pin as an untyped object.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPinMapping : IBSDLObject
{
	[DispId(503498)]
	string GetPinName();

	[DispId(503499)]
	string GetPinNumber();

	[DispId(503500)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetScanPin();
}
