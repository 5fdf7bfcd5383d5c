/*
 * Declares a single dispatch member that returns the folder aspect view as a bare IDispatch;
 * EditorBrowsable hides that member from editor completion lists.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalFolderAspectView
{
	[DispId(3633)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_View();
}
