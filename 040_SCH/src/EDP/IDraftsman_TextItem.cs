/*
 * Adds one text string, with a getter and a setter, to a text item.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_TextItem : IDraftsman_DocumentItem
{
	[DispId(527187)]
	string GetState_Text();

	[DispId(527208)]
	void SetState_Text(string argValue);
}
