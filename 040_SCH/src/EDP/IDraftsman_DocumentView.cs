/*
 * Both methods take a page index and pass X and Y by ref, so each result comes back in the
 * caller's own variables.
 */
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IDraftsman_DocumentView
{
	[DispId(527105)]
	void PointToScreen(int argPageIndex, ref double argX, ref double argY);

	[DispId(527095)]
	void ScreenToPoint(int argPageIndex, ref double argX, ref double argY);
}
