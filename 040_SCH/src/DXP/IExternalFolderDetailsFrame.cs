/*
 * Declares one dispatch member, DispId 3640, that returns a folder details frame as a bare
 * IDispatch, which callers must cast before use.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalFolderDetailsFrame
{
	[DispId(3640)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetFolderDetailsFrame();
}
