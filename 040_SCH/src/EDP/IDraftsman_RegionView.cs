/*
 * Adds only an integer rotation to a region view, with a getter and setter that are hidden from
 * editor completion but can still be called.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_RegionView : IDraftsman_DocumentItem
{
	[DispId(527201)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Rotation();

	[DispId(527243)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Rotation(int argValue);
}
