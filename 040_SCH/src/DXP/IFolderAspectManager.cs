/*
 * Creates a folder aspect view from a BSTR aspect name and supplies a view enumerator. Both
 * results are bare IDispatch objects that callers must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFolderAspectManager
{
	[DispId(3634)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_CreateFolderAspectView([MarshalAs(UnmanagedType.BStr)] [In] string argFolderAspectName);

	[DispId(3635)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetFolderAspectViewEnumerator();
}
