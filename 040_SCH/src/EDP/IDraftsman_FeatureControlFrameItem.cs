/*
 * Adds an integer symbol to a feature control frame item, with a getter and setter that are both
 * hidden from editor completion.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_FeatureControlFrameItem : IDraftsman_DocumentItem
{
	[DispId(527247)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Symbol();

	[DispId(527228)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Symbol(int argValue);
}
