/*
 * Adds an integer rotation to a section view, hidden from editor completion, and an integer source
 * view id that can only be read.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_SectionView : IDraftsman_DocumentItem
{
	[DispId(527227)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_Rotation();

	[DispId(527151)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetState_Rotation(int argValue);

	[DispId(527214)]
	int GetState_SourceViewId();
}
