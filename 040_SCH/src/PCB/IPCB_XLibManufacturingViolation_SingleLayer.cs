/*
 * Gives a violation's layer in two forms: an IV7_Layer object from the hidden getter and a name
 * string from GetLayerName.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_XLibManufacturingViolation_SingleLayer
	{
		[DispId(523192)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		IV7_Layer Internal_GetLayerID();

		[DispId(523193)]
		string GetLayerName();
	}
}
