/*
 * Declares one dispatch getter that returns an actual value as a string, the text counterpart of
 * the int-valued CoordValue interface.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolation_StringValue
	{
		[DispId(523191)]
		string GetActualValue();
	}
}
