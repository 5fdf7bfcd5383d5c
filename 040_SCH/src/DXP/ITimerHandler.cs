/*
 * A dispatch callback interface with one method that receives a timer event as a uint id.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITimerHandler
	{

		#region COM Interface Wrapper Methods

		[DispId(267)]
		void HandleTimerEvent(uint argID);

		#endregion

	}
}
