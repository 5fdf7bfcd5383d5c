/*
 * VCS notification data: the file names come back as one string, alongside a VCS revision string.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForVCSNotification
    {
		[DispId(740)]
		string GetFileNames();
		[DispId(741)]
		string GetVcsRevisionString();
    }
}
