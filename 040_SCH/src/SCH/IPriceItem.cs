/*
 * Read-only price break that exposes a quantity as an int and a price as a double, with no
 * setters.
 */
namespace SCH;

using System.Runtime.InteropServices;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IPriceItem
{
	[DispId(513723)]
	int GetBreakQuantity();

	[DispId(513724)]
	double GetPrice();
}
