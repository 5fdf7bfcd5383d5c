/*
 * Maps a document file name to either a document data object or a document view object. Both come
 * back untyped and are hidden from editor completion.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_ServerInterface
{
	[DispId(527259)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetState_DocumentData(string argFileName);

	[DispId(527260)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetState_DocumentView(string argFileName);
}
