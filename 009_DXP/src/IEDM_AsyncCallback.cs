/*
 * Declares a one-method callback: HandleResult, bound to DispId 1664, receives a result object
 * passed as an IDispatch pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncCallback
	{
		[DispId(1664)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void HandleResult([In, MarshalAs(UnmanagedType.IDispatch)] object argResult);
	}
}
