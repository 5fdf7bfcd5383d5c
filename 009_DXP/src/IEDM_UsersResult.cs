/*
 * Declares a late-bound COM asynchronous result that carries its users as one untyped object, with
 * a hidden getter and a setter, on top of the async result members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_UsersResult : IEDM_AsyncSimpleResult, IEDM_AsyncResult
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1908)]
		object Internal_GetUsers();

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1909)]
		void SetUsers(object argValue);
	}
}
