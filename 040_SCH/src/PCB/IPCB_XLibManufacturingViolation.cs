/*
 * Declares a violation that returns its rule as untyped object and answers IsSupported for an
 * interface GUID passed as a string rather than a Guid value.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_XLibManufacturingViolation
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolation
	{
		[DispId(523301)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetDFMRule();

		[DispId(523223)]
		bool IsSupported(string argInterfaceGUID);
	}
}
