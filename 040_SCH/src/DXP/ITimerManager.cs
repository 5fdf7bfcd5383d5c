/*
 * A dispatch interface for timer handlers. AddHandler takes an untyped handler, an interval and an
 * enabled flag and returns a uint id, and the remove and per-handler enable calls take a uint id.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITimerManager
	{

		#region COM Interface Wrapper Methods

		[DispId(268)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		uint AddHandler(object argHandler, uint argInterval, bool argEnabled);

		[DispId(269)]
		void RemoveHandler(uint argID);

		[DispId(270)]
		bool GetHandlerEnabled(uint argID);

		[DispId(271)]
		void SetHandlerEnabled(uint argID, bool argEnabled);

		[DispId(272)]
		void SetGlobalEnabled(bool argEnabled);

		#endregion

	}
}
