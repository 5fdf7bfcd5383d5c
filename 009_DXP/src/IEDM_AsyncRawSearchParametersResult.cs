/*
 * Extends IEDM_AsyncResult with a raw-search-parameters value, read as object by
 * Internal_GetResult and written as IDispatch by SetResult under DispIds 2897 and 2898.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncRawSearchParametersResult : IEDM_AsyncResult
	{
		[DispId(2897)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(2898)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
