/*
 * Extends IEDM_AsyncResult with a parameters-metadata value, read as object by Internal_GetResult
 * and written as IDispatch by SetResult under DispIds 1712 and 1713.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncParametersMetadataResult : IEDM_AsyncResult
	{
		[DispId(1712)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult();

		[DispId(1713)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetResult([In, MarshalAs(UnmanagedType.IDispatch)] object argValue);
	}
}
