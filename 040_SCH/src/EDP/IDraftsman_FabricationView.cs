/*
 * Adds an integer side and an integer rotation to a fabrication view, plus a layer name. The side
 * and rotation members are hidden from editor completion, and the layer name has no setter, so it
 * can only be read.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_FabricationView : IDraftsman_DocumentItem
{
	[DispId(527233)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ViewSide();

	[DispId(527119)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_ViewSide(int argSide);

	[DispId(527142)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Rotation();

	[DispId(527190)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Rotation(int argValue);

	[DispId(527229)]
	string GetState_LayerName();
}
