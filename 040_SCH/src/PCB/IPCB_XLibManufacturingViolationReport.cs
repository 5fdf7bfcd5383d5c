/*
 * Declares a violation report read by count and index: GetCount pairs with Internal_GetViolations,
 * which returns each entry as untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_XLibManufacturingViolationReport
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolationReport
	{
		[DispId(523002)]
		int GetCount();

		[DispId(523003)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetViolations(int argIndex);
	}
}
