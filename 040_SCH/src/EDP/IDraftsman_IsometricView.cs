/*
 * Extends an isometric view item with an integer side, a variant string and two booleans,
 * DisplayHoles and ShowNoBom. Each value has a matching getter and setter, and only the side pair
 * is hidden from editor completion.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_IsometricView : IDraftsman_DocumentItem
{
	[DispId(527250)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ViewSide();

	[DispId(527234)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_ViewSide(int argSide);

	[DispId(527121)]
	string GetState_Variant();

	[DispId(527237)]
	void SetState_Variant(string argValue);

	[DispId(527241)]
	bool GetState_DisplayHoles();

	[DispId(527164)]
	void SetState_DisplayHoles(bool argValue);

	[DispId(527134)]
	bool GetState_ShowNoBom();

	[DispId(527149)]
	void SetState_ShowNoBom(bool argValue);
}
