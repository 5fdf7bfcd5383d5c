/*
 * Extends IEDM_AsyncResult with a raw search value, read as object by Internal_GetResult and
 * written as IDispatch by SetResult under DispIds 2615 and 2616.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncRawSearchResult : IEDM_AsyncResult
	{
		[DispId(2615)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(2616)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
