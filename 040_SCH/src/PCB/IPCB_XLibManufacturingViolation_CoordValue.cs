/*
 * Declares one dispatch getter that returns an actual value as an int, unlike the string-valued
 * variant.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolation_CoordValue
	{
		[DispId(523190)]
		int GetActualValue();
	}
}
