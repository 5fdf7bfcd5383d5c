/*
 * Notification data carrying a single integer unique ID, read through DispId 748.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForWaveSimNotification
    {
		[DispId(748)]
		int GetUniqueId();
    }
}
