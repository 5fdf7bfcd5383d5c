/*
 * Declares the metadata record for one parameter. It holds an HRID, a user-friendly name, flags, a
 * rank, a metadata string and a scope GUID, each with a getter and a setter. Every field is a BSTR
 * string except the rank, which is a 32-bit integer. Flags and metadata are plain strings at this
 * layer, with no format enforced by the interface.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_ParameterMetadata : IEDM_Record, IEDM_Object
	{
		[DispId(1366)]
		string GetParameterHRID();

		[DispId(1367)]
		void SetParameterHRID([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1368)]
		string GetParameterUserFriendlyName();

		[DispId(1369)]
		void SetParameterUserFriendlyName([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1370)]
		string GetParameterFlags();

		[DispId(1371)]
		void SetParameterFlags([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1372)]
		int GetParameterRank();

		[DispId(1373)]
		void SetParameterRank([In, MarshalAs(UnmanagedType.I4)] int argValue);

		[DispId(1374)]
		string GetParameterMetadata();

		[DispId(1375)]
		void SetParameterMetadata([In, MarshalAs(UnmanagedType.BStr)] string argValue);

		[DispId(1376)]
		string GetScopeGUID();

		[DispId(1377)]
		void SetScopeGUID([In, MarshalAs(UnmanagedType.BStr)] string argValue);
	}
}
