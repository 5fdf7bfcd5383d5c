/*
 * Declares a floating window's dispatch interface. Its handle comes back as a bare IDispatch;
 * InitTransparent, SetTransparencyLevel with a 32-bit level, and DoneTransparent are separate
 * calls; visibility is returned as a VARIANT_BOOL.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFloatingWindow
{
	[DispId(141)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetHandle();

	[DispId(142)]
	void InitTransparent();

	[DispId(143)]
	void DoneTransparent();

	[DispId(144)]
	void SetTransparencyLevel([MarshalAs(UnmanagedType.I4)] [In] int argValue);

	[DispId(145)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool GetVisible();
}
