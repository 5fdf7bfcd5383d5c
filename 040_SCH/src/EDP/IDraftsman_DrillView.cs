/*
 * Adds a side and a rotation to a drill view item, both carried as plain integers. All four
 * members are hidden from editor completion but can still be called through their DispIds.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DrillView : IDraftsman_DocumentItem
{
	[DispId(527129)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ViewSide();

	[DispId(527174)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_ViewSide(int argSide);

	[DispId(527123)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Rotation();

	[DispId(527213)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Rotation(int argValue);
}
