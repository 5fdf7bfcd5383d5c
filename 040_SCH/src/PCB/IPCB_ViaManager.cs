/*
 * Exposes one hidden dispatch call that takes a via primitive as untyped object and returns its
 * via type as a bare int.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_ViaManager
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViaManager
	{
		[DispId(521469)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetViaType(object argViaPrim);
	}
}
