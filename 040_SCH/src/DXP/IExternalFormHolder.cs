/*
 * Declares a form holder's dispatch interface. It returns its parent window and accepts a dialog
 * handle, both as IDispatch objects, and UpdateCaption takes no arguments.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalFormHolder
{
	[DispId(69)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetParentWindow();

	[DispId(70)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetDialogHandle([MarshalAs(UnmanagedType.IDispatch)] [In] object argHandle);

	[DispId(71)]
	void UpdateCaption();
}
