/*
 * Extends the simple async result with a groups value passed as IDispatch and read back as object.
 * It also restates IEDM_AsyncResult, which it already inherits through IEDM_AsyncSimpleResult.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_GroupsResult : IEDM_AsyncSimpleResult, IEDM_AsyncResult
	{
		[DispId(1910)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetGroups();

		[DispId(1911)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetGroups([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
