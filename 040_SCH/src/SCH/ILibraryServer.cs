/*
 * Declares a dispatch interface that hands out a data reader and builds drag-and-drop components,
 * either from a parameter string plus a model kind or from a set of vault identifiers. Every
 * member is hidden from IntelliSense and returns an untyped object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface ILibraryServer
{
	[DispId(513870)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetDataReader();

	[DispId(514448)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetDragDropLibraryComponent([In][MarshalAs(UnmanagedType.BStr)] string argParams, [In][MarshalAs(UnmanagedType.BStr)] string argModelKind);

	/// <summary>
	/// The six identifier strings cross as BSTRs. The two selection arguments are marshalled as
	/// VARIANTs, so the caller may pass any value COM can wrap, such as an array.
	/// </summary>
	[DispId(514478)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetDragDropVaultComponent([In][MarshalAs(UnmanagedType.BStr)] string argVaultGUID, [In][MarshalAs(UnmanagedType.BStr)] string argItemGUID, [In][MarshalAs(UnmanagedType.BStr)] string argItemHRID, [In][MarshalAs(UnmanagedType.BStr)] string argRevisionGUID, [In][MarshalAs(UnmanagedType.BStr)] string argRevisionHRID, [In][MarshalAs(UnmanagedType.BStr)] string argContentTypeGUID, [In][MarshalAs(UnmanagedType.Struct)] object argSelectedItems, [In][MarshalAs(UnmanagedType.Struct)] object argSelectedRevisions);
}
