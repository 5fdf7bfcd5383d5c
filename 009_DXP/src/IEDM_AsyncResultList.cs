/*
 * Declares a list of async results reached over IDispatch. Results are added, removed, tested for
 * membership and fetched by index from 0 up to GetResultCount. The list also offers calls that act
 * on the whole set: cancel all callbacks, cancel and clear in one call, or wait with a time in
 * seconds, like the single-result WaitUntilDone.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_AsyncResultList
	{
		[DispId(1665)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetResult([In, MarshalAs(UnmanagedType.I4)] int argi);

		[DispId(1666)]
		int GetResultCount();

		[DispId(1667)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Add([In, MarshalAs(UnmanagedType.IDispatch)] object argResult);

		[DispId(1668)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void Remove([In, MarshalAs(UnmanagedType.IDispatch)] object argResult);

		[DispId(1669)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ContainsResult([In, MarshalAs(UnmanagedType.IDispatch)] object argResult);

		[DispId(1670)]
		void CancelAllCallbacks();

		[DispId(1671)]
		void CancelAndClearAll();

		[DispId(1672)]
		bool WaitUntilDone([In, MarshalAs(UnmanagedType.I4)] int argSeconds);
	}
}
