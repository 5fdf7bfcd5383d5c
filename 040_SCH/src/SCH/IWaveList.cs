/*
 * Extends IPrimitiveList with one hidden dispatch member that returns the wave at an integer index
 * as an untyped IDispatch object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWaveList : IPrimitiveList
	{
		[DispId(507273)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_Wave([MarshalAs(UnmanagedType.I4), In] int argIndex);
	}
}
