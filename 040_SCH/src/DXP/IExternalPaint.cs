/*
 * Supplies an icon name as a BSTR and paints a thumbnail onto a device context passed as a 32-bit
 * integer, returning a VARIANT_BOOL.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalPaint
{
	[DispId(612)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetIconName();

	[DispId(613)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool PaintThumbnail([MarshalAs(UnmanagedType.I4)] [In] uint argDC);
}
