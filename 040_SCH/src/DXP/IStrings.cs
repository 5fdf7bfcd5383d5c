/*
 * A dispatch interface to a string list: count, get by index, look up by value, and append, where
 * Add returns an int.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IStrings
	{

		#region COM Interface Wrapper Methods

		[DispId(660)]
		int GetCount();

		[DispId(661)]
		string GetItem(int argIndex);

		[DispId(662)]
		int IndexOf(string argValue);

		[DispId(663)]
		int Add(string argS);

		#endregion

	}
}
