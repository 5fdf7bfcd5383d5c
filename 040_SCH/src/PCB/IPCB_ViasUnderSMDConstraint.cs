/*
 * Extends IPCB_Rule with one bool setting, Allowed, read and written through a dispatch getter and
 * setter pair.
 */
using System.Runtime.InteropServices;

namespace PCB
{
	// PCB_ViasUnderSMDConstraint
	[Guid("00020400-0000-0000-C000-000000000046")]
	[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	public interface IPCB_ViasUnderSMDConstraint : IPCB_Rule
	{
		[DispId(506675)]
		bool GetState_Allowed();

		[DispId(506676)]
		void SetState_Allowed(bool argValue);
	}
}
