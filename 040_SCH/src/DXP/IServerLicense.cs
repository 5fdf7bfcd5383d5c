/*
 * A dispatch interface that returns a serial number as a 64-bit long.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerLicense
	{

		#region COM Interface Wrapper Methods

		[DispId(1999)]
		long GetSerialNumber();

		#endregion

	}
}
