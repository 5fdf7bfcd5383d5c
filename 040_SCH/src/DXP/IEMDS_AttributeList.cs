/*
 * Extends IInterfaceList with two dispatch members that each return an attribute as a bare
 * IDispatch, one looked up by a 32-bit position and one by name. Callers must cast the result.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEMDS_AttributeList : IInterfaceList
{
	[DispId(2931)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_Get_Attribute([MarshalAs(UnmanagedType.I4)] [In] int argi);

	[DispId(2932)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_FindAttribute([MarshalAs(UnmanagedType.BStr)] [In] string argttributeName);
}
