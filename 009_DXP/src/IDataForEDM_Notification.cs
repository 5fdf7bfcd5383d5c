/*
 * Notification data made of two strings: the DItem GUID and the DItem revision GUID.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForEDM_Notification
    {
		[DispId(749)]
		string GetDItemGUID();
		[DispId(750)]
		string GetDItemRevisionGUID();
    }
}
