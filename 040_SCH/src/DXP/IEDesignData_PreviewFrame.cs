/*
 * Declares a dispatch-only COM interface for a preview frame. One entry point takes a vault
 * object, a revision GUID string, a path and a 32-bit file type; the other takes only a path and a
 * model name.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDesignData_PreviewFrame
{
	[DispId(1980)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_PreviewForReleasedFile([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, string argDItemRevisionGUID, string argFilePath, [MarshalAs(UnmanagedType.I4)] [In] int argFileType);

	[DispId(2882)]
	void SetState_Preview(string argFilePath, string argModelName);
}
