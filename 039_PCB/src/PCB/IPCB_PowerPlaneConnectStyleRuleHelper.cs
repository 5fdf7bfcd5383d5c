/*
 * Reads and writes a power-plane connect rule's style as TPlaneConnectStyle, the same enum the
 * polygon connect style wrappers use, converting to and from int at the interface.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_PowerPlaneConnectStyleRuleHelper
	{
		public static TPlaneConnectStyle GetState_PlaneConnectStyle(this IPCB_PowerPlaneConnectStyleRule pcb_powerplaneconnectstyleruleIntf)
		{
			System.Int32 ret;
			ret = pcb_powerplaneconnectstyleruleIntf.Internal_GetState_PlaneConnectStyle();
			return (TPlaneConnectStyle) ret;
		}

		public static void SetState_PlaneConnectStyle(this IPCB_PowerPlaneConnectStyleRule pcb_powerplaneconnectstyleruleIntf, TPlaneConnectStyle argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_powerplaneconnectstyleruleIntf.SetState_PlaneConnectStyle(argValue_Conv);
		}

	}
}
