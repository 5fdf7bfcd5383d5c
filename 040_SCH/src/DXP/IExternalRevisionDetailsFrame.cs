/*
 * Declares two dispatch members that each return a bare IDispatch: one for a revision details
 * frame and one under DispId 3501. Callers must cast both results.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IExternalRevisionDetailsFrame
{
	[DispId(3377)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetRevisionDetailsFrame();

	[DispId(3501)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetReleasedItemForm_ModalAction_FactoriesAccessible();
}
