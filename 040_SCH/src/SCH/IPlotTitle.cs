/*
 * Exposes a plot title primitive with a hidden link back to its parent plot and a visibility flag
 * that can be read and set. Title text and height can only be read.
 */
namespace SCH;

using System.ComponentModel;
using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPlotTitle : IPrimitive
{
	[DispId(507805)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_GetProperty_ParentPlot();

	[DispId(507806)]
	bool GetProperty_Visible();

	[DispId(507807)]
	void SetProperty_Visible(bool argValue);

	[DispId(507808)]
	string GetProperty_TitleText();

	[DispId(507809)]
	int GetProperty_Height();
}
