/*
 * Declares a raw search result made of an indexed list of search item records, plus a separate
 * total hit count. Items are read, replaced or deleted by position and appended by object. The
 * total is set on its own through SetTotalHits, so it cannot be derived from GetSearchItemCount.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_RawSearchResult : IEDM_Result, IEDM_Object
	{
		[DispId(2591)]
		int GetSearchItemCount();

		[DispId(2592)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetSearchItem([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(2593)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetSearchItem([In, MarshalAs(UnmanagedType.I4)] int argIndex, [In, MarshalAs(UnmanagedType.IDispatch)] object argRecord);

		[DispId(2594)]
		void DeleteSearchItem([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(2595)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddSearchItem([In, MarshalAs(UnmanagedType.IDispatch)] object argRecord);

		[DispId(2596)]
		void ClearSearchItems();

		[DispId(2597)]
		int GetTotalHits();

		[DispId(2598)]
		void SetTotalHits([In, MarshalAs(UnmanagedType.I4)] int argValue);
	}
}
