/*
 * Declares a result holding a list of strings: items are added one at a time, read by index from 0
 * up to GetItemsCount, and cleared together.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RawSearchParametersResult : IEDM_Result, IEDM_Object
	{
		[DispId(2893)]
		string GetItems([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(2894)]
		int GetItemsCount();

		[DispId(2895)]
		void AddItem([In, MarshalAs(UnmanagedType.BStr)] string argItem);

		[DispId(2896)]
		void ClearItems();
	}
}
