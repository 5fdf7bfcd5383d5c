/*
 * Defines the members that every item interface deriving from it inherits: an integer id, an
 * integer item type hidden from editor completion, a title, a size, and a position.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DocumentItem
{
	[DispId(527099)]
	int GetState_Id();

	[DispId(527092)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetState_ItemType();

	[DispId(527100)]
	double GetState_XLocation();

	[DispId(527089)]
	double GetState_YLocation();

	/// <summary>
	/// X and Y are written in one call, so the interface offers no way to change one axis alone,
	/// even though they are read back separately.
	/// </summary>
	[DispId(527102)]
	void SetState_Location(double argX, double argY);

	[DispId(527103)]
	string GetState_Title();

	[DispId(527090)]
	double GetState_XSize();

	[DispId(527098)]
	double GetState_YSize();
}
