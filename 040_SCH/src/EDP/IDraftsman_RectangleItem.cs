/*
 * Gives a rectangle item separate width and height getters and one setter that replaces both
 * values together.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_RectangleItem : IDraftsman_DocumentItem
{
	[DispId(527178)]
	double GetState_Width();

	[DispId(527126)]
	double GetState_Height();

	[DispId(527146)]
	void SetState_Size(double argWidth, double argHeight);
}
