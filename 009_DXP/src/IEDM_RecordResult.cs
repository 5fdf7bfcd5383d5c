/*
 * Declares a result that carries one GUID string, set and read under DispIds 1266 and 1267,
 * separate from the GUID members of IEDM_Record.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RecordResult : IEDM_Result, IEDM_Object
	{
		[DispId(1266)]
		void SetGUID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1267)]
		string GetGUID();
	}
}
