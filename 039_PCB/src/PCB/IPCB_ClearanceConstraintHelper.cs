/*
 * Extension methods that put typed arguments on the clearance-constraint interface. Primitives are
 * handed over as plain objects, clearance IDs go over as their int values, and results come back
 * unchanged or cast to their enum. Each method makes one call on the wrapped interface and keeps
 * no state, so calls can come in any order. The primitive-pair and ID-pair forms of get and set
 * are separate calls on the interface.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_ClearanceConstraintHelper
	{
		public static System.Boolean PrimitivesViolate(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
		{
			System.Object argP1_Conv = argP1;
			System.Object argP2_Conv = argP2;
			System.Boolean ret;
			ret = pcb_clearanceconstraintIntf.PrimitivesViolate(argP1_Conv, argP2_Conv);
			return ret;
		}

		public static TClearanceConstraintMode GetState_Mode(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf)
		{
			System.Int32 ret;
			ret = pcb_clearanceconstraintIntf.Internal_GetState_Mode();
			// The int is cast without a range check, so a value with no named
			// TClearanceConstraintMode member still comes back as that enum.
			return (TClearanceConstraintMode) ret;
		}

		public static void SetClearance(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2, System.Int32 argValue)
		{
			System.Object argP1_Conv = argP1;
			System.Object argP2_Conv = argP2;
			pcb_clearanceconstraintIntf.SetClearance(argP1_Conv, argP2_Conv, argValue);
		}

		public static void SetClearance_1(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, TObjectClearanceId argObj1, TObjectClearanceId argObj2, System.Int32 argValue)
		{
			// Only the two IDs are converted to ints; the clearance value passes through as given.
			int argObj1_Conv = (int) argObj1;
			int argObj2_Conv = (int) argObj2;
			pcb_clearanceconstraintIntf.SetClearance_1(argObj1_Conv, argObj2_Conv, argValue);
		}

		public static System.Int32 GetClearance(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
		{
			System.Object argP1_Conv = argP1;
			System.Object argP2_Conv = argP2;
			System.Int32 ret;
			ret = pcb_clearanceconstraintIntf.GetClearance(argP1_Conv, argP2_Conv);
			return ret;
		}

		public static System.Int32 GetClearance_1(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, TObjectClearanceId argP1, TObjectClearanceId argP2)
		{
			// This is the ID-pair counterpart of GetClearance: the same int conversion used by
			// SetClearance_1, and the interface's int result is returned as is.
			int argP1_Conv = (int) argP1;
			int argP2_Conv = (int) argP2;
			System.Int32 ret;
			ret = pcb_clearanceconstraintIntf.GetClearance_1(argP1_Conv, argP2_Conv);
			return ret;
		}

	}
}
