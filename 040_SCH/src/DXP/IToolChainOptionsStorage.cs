/*
 * A dispatch interface that extends IOptionsStorage with a device name string that can be read and
 * set.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IToolChainOptionsStorage : IOptionsStorage
	{

		#region COM Interface Wrapper Methods

		[DispId(2039)]
		string GetDeviceName();

		[DispId(2040)]
		void SetDeviceName(string argDeviceName);

		#endregion

	}
}
