/*
 * Notification data holding a single string, the application name, read through DispId 738.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForMelnotroPortalNotification
    {
		[DispId(738)]
        string GetApplicationName();
    }
}
