/*
 * Declares one hidden dispatch getter that returns a PCB primitive as untyped object, which the
 * caller must cast or late-bind.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolation_SinglePrimitive
	{
		[DispId(523194)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetPCBPrimitive();
	}
}
