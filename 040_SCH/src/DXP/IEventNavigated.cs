/*
 * Exposes a navigation event's 32-bit code and, through Internal_GetWnd, a window object returned
 * as a bare IDispatch that the caller must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEventNavigated
{
	[DispId(596)]
	[return: MarshalAs(UnmanagedType.I4)]
	int GetCode();

	[DispId(597)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetWnd();
}
