/*
 * Extends IEDM_AsyncResult with a raw-search values-for-parameters value, read as object by
 * Internal_GetResult and written as IDispatch by SetResult under DispIds 3241 and 3242.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncRawSearchValuesForParametersResult : IEDM_AsyncResult
	{
		[DispId(3241)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(3242)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
