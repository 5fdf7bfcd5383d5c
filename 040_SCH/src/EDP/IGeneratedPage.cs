/*
 * Describes a generated page through its document data and input values as typed interfaces, a
 * unique string key, and its window width and height as unsigned integers. It also gives tile,
 * viewport and board offset geometry as DXP rectangle and point objects, and every getter for data
 * or geometry is hidden from editor completion.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IGeneratedPage
{
	[DispId(501649)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	IDocumentOutputValues Internal_GetDocumentData();

	[DispId(501650)]
	string GetUniqueKey();

	[DispId(501651)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	DXP.IRect Internal_GetTileRectangle();

	[DispId(501652)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	IInputValues Internal_GetInputValues();

	[DispId(501653)]
	uint GetWindowWidth();

	[DispId(501654)]
	uint GetWindowHeight();

	[DispId(501655)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	DXP.IRect Internal_GetViewPort();

	[DispId(501656)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	DXP.IPoint Internal_GetBoardOffSet();
}
