/*
 * Declares a dispatch entry point that runs a check from a fab profile and an options object, both
 * untyped, and returns an untyped result. It also has calls to highlight one violation, with a
 * bool zoom flag, and to clear all highlights.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	// PCB_XLibManufacturingDRCProvider
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingDRCProvider
	{
		[DispId(523004)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		object Internal_RunDRC(object argFabProfile, object argOptions);

		[DispId(523005)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void HighlightViolation(object argViolation, bool argZoom);

		[DispId(523006)]
		void ClearHighlights();
	}
}
