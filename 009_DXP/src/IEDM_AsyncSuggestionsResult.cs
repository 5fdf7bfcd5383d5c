/*
 * Extends IEDM_AsyncResult with a suggestions value, read as object by Internal_GetResult and
 * written as IDispatch by SetResult under DispIds 1710 and 1711.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncSuggestionsResult : IEDM_AsyncResult
	{
		[DispId(1710)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(1711)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
