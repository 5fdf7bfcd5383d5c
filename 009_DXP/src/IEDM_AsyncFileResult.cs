/*
 * Extends IEDM_AsyncResult with a file result value: Internal_GetResult returns it as object and
 * SetResult takes it as IDispatch, under DispIds 1673 and 1674.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncFileResult : IEDM_AsyncResult
	{
		[DispId(1673)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(1674)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
