/*
 * Declares a result that carries one file path as a BSTR, with a setter and a getter under DispIds
 * 1311 and 1312.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_FileResult : IEDM_Result, IEDM_Object
	{
		[DispId(1311)]
		void SetFilePath([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1312)]
		string GetFilePath();
	}
}
