/*
 * Extends IInterfaceList with one dispatch member that returns the action item at a 32-bit index
 * as a bare IDispatch for the caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalActionItemList : IInterfaceList
{
	[DispId(4980)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetActionItem([MarshalAs(UnmanagedType.I4)] [In] int argIndex);
}
