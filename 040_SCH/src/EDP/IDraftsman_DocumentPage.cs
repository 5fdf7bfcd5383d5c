/*
 * Exposes one page's contents: read the item count, fetch each item by index as an untyped object,
 * and read or replace the page's template by file name.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DocumentPage
{
	[DispId(527096)]
	int GetState_ItemCount();

	[DispId(527091)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetState_Item(int argIndex);

	[DispId(527101)]
	string GetState_Template();

	[DispId(527093)]
	void SetState_Template(string argFileName);
}
