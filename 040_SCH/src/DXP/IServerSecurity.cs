/*
 * A dispatch interface that answers whether a technology set, named by a string, is supported.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerSecurity
	{

		#region COM Interface Wrapper Methods

		[DispId(627)]
		bool IsTechnologySetSupported(string argTechnologySet);

		#endregion

	}
}
