/*
 * Declares a dispatch-only COM interface for a wave legend that exposes its parent plot, the index
 * of its top wave, and up and down arrow objects returned as untyped IDispatch values.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWaveLegend : IPrimitive
	{
		[DispId(507792)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_ParentPlot();
		[DispId(507793)]
		[return: MarshalAs(UnmanagedType.I4)]
		int GetProperty_TopWaveIndex();
		[DispId(507794)]
		void SetProperty_TopWaveIndex([MarshalAs(UnmanagedType.I4), In] int argValue);
		[DispId(507795)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_UpArrow();
		[DispId(507796)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_DownArrow();
		/// <summary>
		/// The wave list is passed as an untyped IDispatch object, so the compiler cannot check
		/// what kind of list it is.
		/// </summary>
		[DispId(507797)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.I4)]
		int GetVisibleWavesCount([MarshalAs(UnmanagedType.IDispatch), In] object argWavesList);
	}
}
