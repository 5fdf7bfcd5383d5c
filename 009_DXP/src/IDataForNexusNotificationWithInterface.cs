/*
 * Notification data whose only member returns an untyped object, leaving the caller to decide what
 * to cast it to.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForNexusNotificationWithInterface
    {
		[DispId(751)]
        object GetData();
    }
}
