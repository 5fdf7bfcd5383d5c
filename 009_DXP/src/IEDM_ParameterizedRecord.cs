/*
 * Declares a record holding an indexed list of name and value parameters. Entries are addressed by
 * position from 0 up to GetParameterCount, or by name through SetParameter, GetParameterByName and
 * IndexOfParameter. Internal_GetParameterByGUID looks an entry up by GUID instead. Whole parameter
 * objects are added and fetched as IDispatch objects, and CopyParametersTo takes another record as
 * its target.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_ParameterizedRecord : IEDM_Record, IEDM_Object
	{
		/// <summary>
		/// Addresses the entry by name, whereas SetParameterName and SetParameterValue below
		/// address it by its index.
		/// </summary>
		[DispId(1268)]
		void SetParameter([In, MarshalAs(UnmanagedType.BStr)] string argName, [In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1269)]
		void SetParameterName([In, MarshalAs(UnmanagedType.I4)] int argIndex, [In, MarshalAs(UnmanagedType.BStr)] string argName);

		[DispId(1270)]
		void SetParameterValue([In, MarshalAs(UnmanagedType.I4)] int argIndex, [In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1271)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddParameter([In, MarshalAs(UnmanagedType.IDispatch)] object argParameter);

		[DispId(1272)]
		void DeleteParameter([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1273)]
		void ClearParameters();

		/// <summary>
		/// The target record crosses as IDispatch, so any COM object can be passed; the interface
		/// itself does not constrain its type.
		/// </summary>
		[DispId(1274)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void CopyParametersTo([In, MarshalAs(UnmanagedType.IDispatch)] object argRecord);

		[DispId(1275)]
		string GetParameterByName([In, MarshalAs(UnmanagedType.BStr)] string argName);

		[DispId(1276)]
		int IndexOfParameter([In, MarshalAs(UnmanagedType.BStr)] string argName);

		[DispId(1277)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetParameterByGUID([In, MarshalAs(UnmanagedType.BStr)] string argGUID);

		[DispId(1278)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetParameter([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1279)]
		string GetParameterName([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1280)]
		string GetParameterValue([In, MarshalAs(UnmanagedType.I4)] int argIndex);

		[DispId(1281)]
		int GetParameterCount();
	}
}
