/*
 * Adds border-visibility and auto-size booleans to a layout drawing view, each with its own getter
 * and setter.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_LayoutDrawingView : IDraftsman_DocumentItem
{
	[DispId(527179)]
	bool GetState_ShowBorder();

	[DispId(527138)]
	void SetState_ShowBorder(bool argValue);

	[DispId(527242)]
	bool GetState_AutoSize();

	[DispId(527209)]
	void SetState_AutoSize(bool argValue);
}
