/*
 * Declares a dispatch-only COM interface for a supply chain frame. A document object can be set
 * with or without a VARIANT_BOOL force-refresh flag, and Configure takes a single BSTR parameter
 * string.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_SupplyChainFrame
{
	[DispId(5217)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Document([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument);

	[DispId(6749)]
	void Configure([MarshalAs(UnmanagedType.BStr)] [In] string argParameters);

	[DispId(6919)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Document_2([MarshalAs(UnmanagedType.IDispatch)] [In] object argDocument, [MarshalAs(UnmanagedType.VariantBool)] [In] bool argForceRefresh);
}
