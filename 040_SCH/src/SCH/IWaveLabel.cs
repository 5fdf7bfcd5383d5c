/*
 * Declares a dispatch-only COM interface for a label tied to a wave: it exposes its parent wave as
 * an untyped IDispatch, a visibility flag as a VARIANT_BOOL and a wave index as a 32-bit integer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020400-0000-0000-C000-000000000046")]
	public interface IWaveLabel : IPrimitive
	{
		[DispId(507903)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Internal_GetProperty_ParentWave();
		[DispId(507904)]
		[return: MarshalAs(UnmanagedType.VariantBool)]
		bool GetProperty_Visible();
		[DispId(507905)]
		void SetProperty_Visible([MarshalAs(UnmanagedType.VariantBool), In] bool argValue);
		[DispId(507906)]
		[return: MarshalAs(UnmanagedType.I4)]
		int GetProperty_WaveIndex();
		[DispId(507907)]
		void SetProperty_WaveIndex([MarshalAs(UnmanagedType.I4), In] int argValue);
	}
}
