/*
 * Extends IPCB_Track with hidden dispatch getters for the primitives at each end and for a wire
 * body. Each is returned as untyped object that the caller must cast or late-bind, and no setters
 * are declared.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_Wirebond
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_Wirebond : IPCB_Track
	{
		[DispId(529912)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetPrimitivesAtStart();

		[DispId(529913)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetPrimitivesAtEnd();

		[DispId(531987)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_GetState_WireBody();
	}
}
