/*
 * Extends the DXP IExternalForm with a preview-drawing flag, a library type string, and a pair of
 * calls that take no arguments and move state between object and controls.
 */
using System.Runtime.InteropServices;
using DXP;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryReportExternalSettings : IExternalForm
{
	[DispId(503368)]
	bool GetDrawPreviews();

	/// <summary>
	/// The flag is marshalled as a VARIANT_BOOL, the COM boolean where true is -1.
	/// </summary>
	[DispId(503369)]
	void SetDrawPreviews([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	[DispId(503370)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetLibraryType();

	/// <summary>
	/// Neither call takes or returns a value, so any state they exchange stays inside the server
	/// object.
	/// </summary>
	[DispId(503371)]
	void GetStateControls();

	[DispId(503372)]
	void SetStateControls();
}
