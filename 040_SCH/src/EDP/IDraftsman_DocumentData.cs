/*
 * Gives page access for a document: read the page count, then fetch each page by index as an
 * untyped object the caller must cast.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DocumentData
{
	[DispId(527106)]
	int GetState_PageCount();

	[DispId(527097)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetState_Page(int argIndex);
}
