/*
 * Declares the common record fields: a GUID and an HRID, plus created and last-modified dates,
 * names and GUIDs, each with a setter and a getter. Dates cross as 8-byte doubles (R8) and the
 * other fields as BSTR strings. Setters use DispIds 1245 to 1252 and getters 1253 to 1260 in the
 * same field order, so each getter is its setter plus 8; for example, SetGUID is 1251 and GetGUID
 * is 1259.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_Record : IEDM_Object
	{
		[DispId(1245)]
		void SetLastModifiedDate([In, MarshalAs(UnmanagedType.R8)] double argValue);

		[DispId(1246)]
		void SetLastModifiedByName([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1247)]
		void SetLastModifiedByGUID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1248)]
		void SetCreatedDate([In, MarshalAs(UnmanagedType.R8)] double argValue);

		[DispId(1249)]
		void SetCreatedByName([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1250)]
		void SetCreatedByGUID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1251)]
		void SetGUID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1252)]
		void SetHRID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1253)]
		double GetLastModifiedDate();

		[DispId(1254)]
		string GetLastModifiedByName();

		[DispId(1255)]
		string GetLastModifiedByGUID();

		[DispId(1256)]
		double GetCreatedDate();

		[DispId(1257)]
		string GetCreatedByName();

		[DispId(1258)]
		string GetCreatedByGUID();

		[DispId(1259)]
		string GetGUID();

		[DispId(1260)]
		string GetHRID();
	}
}
