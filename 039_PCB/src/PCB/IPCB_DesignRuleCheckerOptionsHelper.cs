/*
 * Converts rule-kind sets between the typed TRuleSet and the ITransportSet that the options
 * interface takes, for both the on-line rule set and the rule set to check. Getters turn the
 * transport set into an enum set through SetHelper and wrap it in a TRuleSet. Setters build a mask
 * from the TRuleSet and wrap it in a TransportSet.
 */
using PCB;
using DXP;

namespace PCB
{
	public static class IPCB_DesignRuleCheckerOptionsHelper
	{
		public static TRuleSet GetState_OnLineRuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf)
		{
			ITransportSet ret;
			ret = pcb_designrulecheckeroptionsIntf.Internal_GetState_OnLineRuleSetToCheck();
			// All four methods pass the same 63 to SetHelper, so reads and writes use the same
			// conversion; a change in one method has to be made in all four.
			return new TRuleSet(SetHelper<TRuleKind>.GetEnumSet(ret, 63));
		}

		public static TRuleSet GetState_RuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf)
		{
			ITransportSet ret;
			ret = pcb_designrulecheckeroptionsIntf.Internal_GetState_RuleSetToCheck();
			return new TRuleSet(SetHelper<TRuleKind>.GetEnumSet(ret, 63));
		}

		public static void SetState_OnLineRuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf, TRuleSet argValue)
		{
			ITransportSet argValue_Conv = new TransportSet(SetHelper<TRuleKind>.GetSetMask(argValue, 63));
			pcb_designrulecheckeroptionsIntf.SetState_OnLineRuleSetToCheck(argValue_Conv);
		}

		public static void SetState_RuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf, TRuleSet argValue)
		{
			ITransportSet argValue_Conv = new TransportSet(SetHelper<TRuleKind>.GetSetMask(argValue, 63));
			pcb_designrulecheckeroptionsIntf.SetState_RuleSetToCheck(argValue_Conv);
		}

	}
}
