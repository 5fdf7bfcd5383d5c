/*
 * Declares a second dispatch-only frame interface. SetState takes a BSTR parameter string, while
 * SetItem takes the vault, item and revision as three IDispatch objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_SupplyChainFrame2
{
	[DispId(6190)]
	void SetState([MarshalAs(UnmanagedType.BStr)] [In] string argParameters);

	[DispId(6188)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetItem([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argItem, [MarshalAs(UnmanagedType.IDispatch)] [In] object argRevision);
}
