/*
 * Extends IPrimitive with a hidden parent-plot getter, a visibility flag that can be read and
 * written, and a read-only integer height.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IMeasurementCursorData : IPrimitive
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	[DispId(507813)]
	object Internal_GetProperty_ParentPlot();

	[DispId(507814)]
	bool GetProperty_Visible();

	/// <summary>
	/// Visibility is the only member here that can be written. The parent plot and the height can
	/// only be read.
	/// </summary>
	[DispId(507815)]
	void SetProperty_Visible([In][MarshalAs(UnmanagedType.VariantBool)] bool argValue);

	[DispId(507816)]
	int GetProperty_Height();
}
