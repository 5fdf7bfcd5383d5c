/*
 * Extends the basic async result with an item count, read and written as a 32-bit integer under
 * DispIds 2323 and 2324.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_ItemsCountResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
	{
		[DispId(2323)]
		int GetItemsCount();

		[DispId(2324)]
		void SetItemsCount([In, MarshalAs(UnmanagedType.I4)] int argValue);
	}
}
