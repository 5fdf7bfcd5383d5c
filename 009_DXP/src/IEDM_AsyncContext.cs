/*
 * Declares a named parameter bag reached over IDispatch. String values and interface values can be
 * set, read and removed by name. They can also be listed by index from 0 up to GetParameterCount,
 * reading names, string values or interfaces. GetParameter takes a default value alongside the
 * name, and Clear empties the bag in one call.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncContext
	{
		[DispId(1654)]
		int GetParameterCount();

		[DispId(1655)]
		string GetParameterNameAtIndex([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1656)]
		string GetParameterValueAtIndex([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1657)]
		object GetParameterIntfAtIndex([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1658)]
		string GetParameter([In, MarshalAs(UnmanagedType.BStr)] string argName, [In, MarshalAs(UnmanagedType.BStr)] string argDefaultValue);

		[DispId(1659)]
		void SetParameter([In, MarshalAs(UnmanagedType.BStr)] string argName, [In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1660)]
		object GetParameterIntf([In, MarshalAs(UnmanagedType.BStr)] string argName);

		[DispId(1661)]
		void SetParameterIntf([In, MarshalAs(UnmanagedType.BStr)] string argName, [In, MarshalAs(UnmanagedType.IDispatch)] object argIntf);

		[DispId(1662)]
		void RemoveParameter([In, MarshalAs(UnmanagedType.BStr)] string argName);

		[DispId(1663)]
		void Clear();
	}
}
