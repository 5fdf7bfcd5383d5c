/*
 * Declares a dispatch-only action item that can hold further items. GetActionItemCount returns a
 * 32-bit count, and Internal_GetActionItem fetches one item by index as a bare IDispatch. Caption,
 * enabled and visible state are each read through a separate call, and Execute returns a
 * VARIANT_BOOL.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalActionItem
{
	[DispId(4974)]
	[return: MarshalAs(UnmanagedType.I4)]
	int GetActionItemCount();

	[DispId(4975)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetActionItem([MarshalAs(UnmanagedType.I4)] [In] int argIndex);

	[DispId(4976)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetCaption();

	[DispId(4977)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool GetEnabled();

	[DispId(4978)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool GetVisible();

	[DispId(4979)]
	[return: MarshalAs(UnmanagedType.VariantBool)]
	bool Execute();
}
