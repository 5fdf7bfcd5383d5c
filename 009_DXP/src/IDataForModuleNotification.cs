/*
 * Notification data holding one string, the module name, read through DispId 737.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForModuleNotification
    {
		[DispId(737)]
		string GetModuleName();
    }
}
