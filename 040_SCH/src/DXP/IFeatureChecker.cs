/*
 * Declares a dispatch-only feature check. IsEnabled returns a VARIANT_BOOL, and CheckFeature takes
 * one BSTR and returns nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFeatureChecker
{
	[DispId(5463)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool IsEnabled();

	[DispId(5462)]
	void CheckFeature([MarshalAs(UnmanagedType.BStr)] [In] string argData);
}
