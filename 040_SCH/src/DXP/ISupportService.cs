/*
 * A dispatch interface that reports whether the implementer supports a service named by a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISupportService
	{

		#region COM Interface Wrapper Methods

		[DispId(1023)]
		bool SupportsService(string argServiceName);

		#endregion

	}
}
