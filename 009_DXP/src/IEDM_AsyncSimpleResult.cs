/*
 * Extends IEDM_AsyncResult with a simple result value, read as object by Internal_GetResult and
 * written as IDispatch by SetResult under DispIds 1298 and 1299.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncSimpleResult : IEDM_AsyncResult
	{
		[DispId(1298)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(1299)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
