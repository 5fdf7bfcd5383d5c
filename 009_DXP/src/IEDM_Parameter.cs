/*
 * Declares a single name and value parameter record built on IEDM_Record. Both the name and the
 * value are strings that cross as BSTRs in each setter and getter.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_Parameter : IEDM_Record, IEDM_Object
	{
		[DispId(1300)]
		void SetParameterName([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1301)]
		void SetParameterValue([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1302)]
		string GetParameterName();

		[DispId(1303)]
		string GetParameterValue();
	}
}
