/*
 * Root COM interface for these records. Internal_Replicate returns an object the caller must cast,
 * and CopyTo takes its target object as an IDispatch pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_Object
	{
		[DispId(1243)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_Replicate();

		[DispId(1244)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void CopyTo([In, MarshalAs(UnmanagedType.IDispatch)] object argObject);
	}
}
