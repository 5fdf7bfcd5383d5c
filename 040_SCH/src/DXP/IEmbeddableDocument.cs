/*
 * Declares a dispatch-only COM interface made of three getter and setter pairs, each exchanging
 * one BSTR: the file name used for saving, the library references text and the parent document
 * file name. The pairs use consecutive DispIds from 590 to 595.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEmbeddableDocument
{
	[DispId(590)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetFileNameForSave();

	[DispId(591)]
	void SetFileNameForSave([MarshalAs(UnmanagedType.BStr)] [In] string argFileName);

	[DispId(592)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetLibReferences();

	[DispId(593)]
	void SetLibReferences([MarshalAs(UnmanagedType.BStr)] [In] string argValue);

	[DispId(594)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetParentDocumentFileName();

	[DispId(595)]
	void SetParentDocumentFileName([MarshalAs(UnmanagedType.BStr)] [In] string argFileName);
}
