/*
 * A dispatch interface that reads a process's id and summary strings, and its parameters through
 * GetParameterCount and an indexed GetParameter.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IServerProcess
	{

		#region COM Interface Wrapper Methods

		[DispId(195)]
		string GetOriginalId();

		[DispId(196)]
		string GetLongSummary();

		[DispId(197)]
		string GetParameter(int argIndex);

		[DispId(198)]
		int GetParameterCount();

		#endregion

	}
}
