/*
 * Exposes a polygon connect style rule's connect style and relief angle as TPlaneConnectStyle and
 * TPolygonReliefAngle. Each getter casts the int that the rule returns. Each setter sends the
 * enum's underlying int.
 */
using System;
using PCB;
using PCB;

namespace PCB
{
	public static class IPCB_PolygonConnectStyleRuleHelper
	{
		public static TPlaneConnectStyle GetState_ConnectStyle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf)
		{
			System.Int32 ret;
			ret = pcb_polygonconnectstyleruleIntf.Internal_GetState_ConnectStyle();
			// The cast does not validate, so an int with no named member still gives a
			// TPlaneConnectStyle value.
			return (TPlaneConnectStyle) ret;
		}

		public static TPolygonReliefAngle GetState_PolygonReliefAngle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf)
		{
			System.Int32 ret;
			ret = pcb_polygonconnectstyleruleIntf.Internal_GetState_PolygonReliefAngle();
			return (TPolygonReliefAngle) ret;
		}

		public static void SetState_ConnectStyle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf, TPlaneConnectStyle argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_polygonconnectstyleruleIntf.SetState_ConnectStyle(argValue_Conv);
		}

		public static void SetState_PolygonReliefAngle(this IPCB_PolygonConnectStyleRule pcb_polygonconnectstyleruleIntf, TPolygonReliefAngle argValue)
		{
			int argValue_Conv = (int) argValue;
			// Only the relief angle is sent here; the connect style is set through its own setter.
			pcb_polygonconnectstyleruleIntf.SetState_PolygonReliefAngle(argValue_Conv);
		}

	}
}
