/*
 * Adds an integer side, an integer rotation and a variant string to a realistic view item. The
 * side and rotation getters and setters are hidden from editor completion, while the variant pair
 * stays visible.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_RealisticView : IDraftsman_DocumentItem
{
	[DispId(527212)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ViewSide();

	[DispId(527132)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_ViewSide(int argSide);

	[DispId(527191)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Rotation();

	[DispId(527185)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Rotation(int argValue);

	[DispId(527199)]
	string GetState_Variant();

	[DispId(527231)]
	void SetState_Variant(string argValue);
}
