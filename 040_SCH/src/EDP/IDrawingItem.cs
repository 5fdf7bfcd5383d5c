/*
 * Describes a drawing item by an integer type, a line size, a color and a rectangle given as four
 * separate integer edges. Every value has a getter and a setter; type, line size and color are
 * hidden from editor completion, but the area edges are not.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDrawingItem
{
	[DispId(525465)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetItemType();

	[DispId(525433)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetLineSize();

	[DispId(525498)]
	int GetAreaTop();

	[DispId(525421)]
	int GetAreaLeft();

	[DispId(525463)]
	int GetAreaBottom();

	[DispId(525489)]
	int GetAreaRight();

	[DispId(525432)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetItemType(int argValue);

	[DispId(525403)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetLineSize(int argValue);

	/// <summary>
	/// Each edge is set in its own call, so changing the whole area takes four separate calls.
	/// </summary>
	[DispId(525389)]
	void SetAreaTop(int argValue);

	[DispId(525456)]
	void SetAreaLeft(int argValue);

	[DispId(525506)]
	void SetAreaBottom(int argValue);

	[DispId(525474)]
	void SetAreaRight(int argValue);

	[DispId(532208)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	int Internal_GetColor();

	[DispId(532211)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	void SetColor(int argValue);
}
