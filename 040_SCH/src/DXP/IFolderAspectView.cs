/*
 * Declares the dispatch interface of a folder aspect view. SetState hands in vault, folder and
 * context objects, and the Internal_GetState_ members return single or plural item and revision
 * objects as bare IDispatch. The aspect name has a BSTR getter and setter, and the view also
 * accepts a parent details frame and notification objects.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[ComImport]
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFolderAspectView
{
	[DispId(3623)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState([MarshalAs(UnmanagedType.IDispatch)] [In] object argVault, [MarshalAs(UnmanagedType.IDispatch)] [In] object argFolder, [MarshalAs(UnmanagedType.IDispatch)] [In] object argContext);

	[DispId(3624)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetState_Item();

	[DispId(3625)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetState_Revision();

	[DispId(3626)]
	[return: MarshalAs(UnmanagedType.BStr)]
	string GetAspectName();

	[DispId(3627)]
	void SetAspectName([MarshalAs(UnmanagedType.BStr)] [In] string argValue);

	[DispId(3628)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetParentFolderDetailsFrame([MarshalAs(UnmanagedType.IDispatch)] [In] object argFolderDetailsFrame);

	[DispId(3629)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void ReceiveNotification([MarshalAs(UnmanagedType.IDispatch)] [In] object argNotification);

	[DispId(3630)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetState_Items();

	[DispId(3631)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[return: MarshalAs(UnmanagedType.IDispatch)]
	object Internal_GetState_Revisions();

	/// <summary>
	/// argX and argY are 32-bit integers. The revision comes back through an out IULB_ItemRevision
	/// alongside the bool, so the caller's variable is never read.
	/// </summary>
	[DispId(3632)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	bool GetHitRevision([MarshalAs(UnmanagedType.I4)] [In] int argX, [MarshalAs(UnmanagedType.I4)] [In] int argY, [MarshalAs(UnmanagedType.Interface)] [Out] out IULB_ItemRevision argRevision);
}
