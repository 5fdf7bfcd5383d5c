/*
 * Extends the shared document item members with an integer side, whose getter and setter are
 * hidden from editor completion, and a hole id read and written as a string.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_CounterHoleView : IDraftsman_DocumentItem
{
	[DispId(527196)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ViewSide();

	[DispId(527145)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_ViewSide(int argSide);

	[DispId(527141)]
	string GetState_HoleId();

	[DispId(527239)]
	void SetState_HoleId(string argValue);
}
