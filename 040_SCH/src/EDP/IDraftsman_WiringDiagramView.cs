/*
 * Adds border-visibility and auto-size booleans to a wiring diagram view; the member names match
 * the layout drawing view's, but their DispIds differ.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_WiringDiagramView : IDraftsman_DocumentItem
{
	[DispId(527165)]
	bool GetState_ShowBorder();

	[DispId(527215)]
	void SetState_ShowBorder(bool argValue);

	[DispId(527216)]
	bool GetState_AutoSize();

	[DispId(527161)]
	void SetState_AutoSize(bool argValue);
}
