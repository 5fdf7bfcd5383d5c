/*
 * Exposes a note as indexed text elements: read the count, then get or set each element's text by
 * index.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_NoteItem : IDraftsman_DocumentItem
{
	[DispId(527133)]
	int GetState_ElementCount();

	[DispId(527232)]
	string GetState_ElementText(int argIndex);

	[DispId(527189)]
	void SetState_ElementText(int argIndex, string argValue);
}
