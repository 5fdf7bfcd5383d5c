/*
 * Declares the dispatch-only contract that a hosted form exposes to its parent window. The parent
 * is handed in as an IDispatch, parameterless calls signal the parent window's creation and
 * destruction, and bounds, caption, handle, visibility and focus are each handled through separate
 * members.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalForm
{
	[DispId(49)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetParentWindow([MarshalAs(UnmanagedType.IDispatch)] [In] object argParentWindow);

	[DispId(50)]
	void ParentWindowCreated();

	[DispId(51)]
	void ParentWindowDestroyed();

	/// <summary>
	/// All four coordinates are ref 32-bit integers, so the callee fills the caller's variables in
	/// place instead of returning a structure.
	/// </summary>
	[DispId(52)]
	void GetBounds([MarshalAs(UnmanagedType.I4)] ref int argLeft, [MarshalAs(UnmanagedType.I4)] ref int argTop, [MarshalAs(UnmanagedType.I4)] ref int argWidth, [MarshalAs(UnmanagedType.I4)] ref int argHeight);

	[DispId(53)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetCaption();

	[DispId(54)]
	[return: MarshalAs(UnmanagedType.I4)]
	uint GetHandle();

	[DispId(55)]
	void Hide();

	[DispId(56)]
	void SetBounds([MarshalAs(UnmanagedType.I4)] [In] int argLeft, [MarshalAs(UnmanagedType.I4)] [In] int argTop, [MarshalAs(UnmanagedType.I4)] [In] int argWidth, [MarshalAs(UnmanagedType.I4)] [In] int argHeight);

	[DispId(57)]
	void SetFocus();

	[DispId(58)]
	void Show();

	[DispId(59)]
	void FocusFirstTabStop();
}
