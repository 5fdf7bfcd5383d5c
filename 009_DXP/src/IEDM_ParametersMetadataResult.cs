/*
 * Declares a result holding an indexed list of parameter metadata records. GetParameterCount gives
 * the count, entries are read or replaced by index, and records are appended or removed by object.
 * Record arguments cross as IDispatch, and reads return object for the caller to cast.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_ParametersMetadataResult : IEDM_Result, IEDM_Object
	{
		[DispId(1378)]
		int GetParameterCount();

		[DispId(1379)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetParameterMetadata([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1380)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetParameterMetadata([In, MarshalAs(UnmanagedType.I4)] int argIndex, [In, MarshalAs(UnmanagedType.IDispatch)] object argParam);

		[DispId(1381)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ParameterMetadataAdd([In, MarshalAs(UnmanagedType.IDispatch)] object argRecord);

		[DispId(1382)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void ParameterMetadataRemove([In, MarshalAs(UnmanagedType.IDispatch)] object argRecord);
	}
}
