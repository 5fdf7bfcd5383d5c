/*
 * Declares a late-bound COM event handler whose one hidden member receives the event as an untyped
 * object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDesignData_EventHandler
	{
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1976)]
		void HandleEvent(object argObject);
	}
}
