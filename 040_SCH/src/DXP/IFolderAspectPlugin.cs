/*
 * Describes a folder aspect plug-in through four BSTR getters for name, display name, description
 * and DLL path, plus Internal_FolderTypes. That member returns an IUnknown rather than an
 * IDispatch, so callers must cast it to a usable interface.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFolderAspectPlugin
{
	[DispId(3589)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Name();

	[DispId(3590)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string DisplayName();

	[DispId(3591)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string Description();

	[DispId(3592)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string DllPath();

	[DispId(3593)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IUnknown)]
	object Internal_FolderTypes();
}
