/*
 * Converts rule-kind sets between the typed TRuleSet and the transport form used by the design
 * rule checker options, for both the online rule set and the plain rule set. Reads decode through
 * SetHelper<TRuleKind>.GetEnumSet and wrap the result in a new TRuleSet. Writes encode through
 * GetSetMask into a new DXP.TransportSet.
 */
namespace PCB;

using DXP;

public static class IPCB_DesignRuleCheckerOptionsHelper
{
    public static TRuleSet GetState_OnLineRuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf)
    {
        return new TRuleSet(SetHelper<TRuleKind>.GetEnumSet(pcb_designrulecheckeroptionsIntf.Internal_GetState_OnLineRuleSetToCheck(), 70));
        
    }

    public static TRuleSet GetState_RuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf)
    {
        return new TRuleSet(SetHelper<TRuleKind>.GetEnumSet(pcb_designrulecheckeroptionsIntf.Internal_GetState_RuleSetToCheck(), 70));
        
    }

    /// <summary>
    /// Passes the same 70 as the getters, so encoding and decoding get matching arguments.
    /// </summary>
    public static void SetState_OnLineRuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf, TRuleSet argValue)
    {
        ITransportSet i = new DXP.TransportSet(SetHelper<TRuleKind>.GetSetMask(argValue, 70));
        pcb_designrulecheckeroptionsIntf.SetState_OnLineRuleSetToCheck(i);
        
    }

    public static void SetState_RuleSetToCheck(this IPCB_DesignRuleCheckerOptions pcb_designrulecheckeroptionsIntf, TRuleSet argValue)
    {
        ITransportSet i = new DXP.TransportSet(SetHelper<TRuleKind>.GetSetMask(argValue, 70));
        pcb_designrulecheckeroptionsIntf.SetState_RuleSetToCheck(i);
        
    }

}
