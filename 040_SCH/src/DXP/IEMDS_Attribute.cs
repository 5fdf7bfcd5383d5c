/*
 * Declares a dispatch-only COM view of an attribute. Its GUID, name and value are each fetched as
 * a BSTR through a separate method call rather than a property.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEMDS_Attribute
{
	[DispId(2928)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GUID();

	[DispId(2929)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Name();

	[DispId(2930)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Value();
}
