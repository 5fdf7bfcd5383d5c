/*
 * Declares a dispatch interface that counts previews, names one preview by index, and paints one
 * preview to a metafile.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibObjectReportPaint
{
	[DispId(503361)]
	int GetPreviewCount();

	[DispId(503362)]
	string GetPreviewName([In] int argIndex);

	/// <summary>
	/// The target file name is marshalled as a BSTR. The colour and scale modes are plain ints, and
	/// only the server defines their meaning.
	/// </summary>
	[DispId(503363)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void PaintPreviewToMetafile([In] int argIndex, [In][MarshalAs(UnmanagedType.BStr)] string argFileName, [In] int argPaintColorMode, [In] int argPaintScaleMode);
}
