/*
 * Soft-design notification data: board unique IDs are read by index alongside their count, and
 * firmware versions are read by index as well.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DXP
{
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
	public interface IDataForSoftDesignNotification
    {
		[DispId(745)]
		string GetBoardUniqueIds(int argIndex);
		[DispId(746)]
		int GetBoardUniqueIdCount();
		[DispId(747)]
		string GetFirmwareVersions(int argIndex);
    }
}
