/*
 * Wraps the matched-net-lengths constraint so its lengthener style is read and written as
 * TLengthenerStyle, and its two length-matching calls take typed primitives and return a typed
 * violation. The style goes over as an int. The matching calls pass both primitives as plain
 * objects and cast whatever comes back.
 */
using System;
using PCB;
using PCB;

namespace PCB
{
	public static class IPCB_MatchedNetLengthsConstraintHelper
	{
		public static TLengthenerStyle GetState_Style(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf)
		{
			System.Int32 ret;
			ret = pcb_matchednetlengthsconstraintIntf.Internal_GetState_Style();
			// There is no range check, so any int from the interface becomes a TLengthenerStyle.
			return (TLengthenerStyle) ret;
		}

		public static void SetState_Style(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, TLengthenerStyle argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_matchednetlengthsconstraintIntf.SetState_Style(argValue_Conv);
		}

		public static IPCB_Violation MatchLengthForFromTo(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
		{
			System.Object argP1_Conv = argP1;
			System.Object argP2_Conv = argP2;
			var interfaceObject = pcb_matchednetlengthsconstraintIntf.Internal_MatchLengthForFromTo(argP1_Conv, argP2_Conv);
			// The as cast gives null both when the call returns null and when it returns something
			// that is not an IPCB_Violation, so callers cannot tell those two cases apart.
			return(interfaceObject as IPCB_Violation);
		}

		public static IPCB_Violation MatchLengthForNet(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
		{
			System.Object argP1_Conv = argP1;
			System.Object argP2_Conv = argP2;
			var interfaceObject = pcb_matchednetlengthsconstraintIntf.Internal_MatchLengthForNet(argP1_Conv, argP2_Conv);
			return(interfaceObject as IPCB_Violation);
		}

	}
}
