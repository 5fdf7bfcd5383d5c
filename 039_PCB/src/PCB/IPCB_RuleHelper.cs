/*
 * Typed wrappers over IPCB_Rule for rule kind, net scope and layer kind as enums, for scope checks
 * on one or two primitives, for violation checks and for violation text. Enums travel as Int32,
 * primitives and lists as plain objects, and a single found violation is cast back to
 * IPCB_Violation. A pair can be checked in two ways: ActualCheck returns one violation or null,
 * while ActualCheck_1 returns a Boolean and hands a list supplied by the caller to the interface.
 */
namespace PCB
{
    public static class IPCB_RuleHelper
    {
        public static TRuleKind GetState_RuleKind(this IPCB_Rule pcb_ruleIntf)
        {
            System.Int32 retval = pcb_ruleIntf.Internal_GetState_RuleKind();
            // Undefined integers become unnamed TRuleKind values rather than errors, and the same
            // holds for net scope and layer kind.
            return (TRuleKind)retval;
        }

        public static TNetScope GetState_NetScope(this IPCB_Rule pcb_ruleIntf)
        {
            System.Int32 retval = pcb_ruleIntf.Internal_GetState_NetScope();
            return (TNetScope)retval;
        }

        public static TRuleLayerKind GetState_LayerKind(this IPCB_Rule pcb_ruleIntf)
        {
            System.Int32 retval = pcb_ruleIntf.Internal_GetState_LayerKind();
            return (TRuleLayerKind)retval;
        }

        public static void SetState_RuleKind(this IPCB_Rule pcb_ruleIntf, TRuleKind argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_ruleIntf.SetState_RuleKind(tmpargValue);
        }

        public static void SetState_NetScope(this IPCB_Rule pcb_ruleIntf, TNetScope argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_ruleIntf.SetState_NetScope(tmpargValue);
        }

        public static void SetState_LayerKind(this IPCB_Rule pcb_ruleIntf, TRuleLayerKind argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_ruleIntf.SetState_LayerKind(tmpargValue);
        }

        public static System.Boolean ScopeKindIsValid(this IPCB_Rule pcb_ruleIntf, TScopeKind argScopeKind)
        {
            System.Int32 tmpargScopeKind = (System.Int32)argScopeKind;
            // ScopeKindIsValid only converts TScopeKind to Int32; the interface makes the test
            // itself.
            System.Boolean retval = pcb_ruleIntf.ScopeKindIsValid(tmpargScopeKind);
            return retval;
        }

        public static System.Boolean Scope1Includes(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            // Scope1Includes and Scope2Includes take one primitive each and differ only in the
            // interface method they call.
            System.Boolean retval = pcb_ruleIntf.Scope1Includes(tmpargP);
            return retval;
        }

        public static System.Boolean Scope2Includes(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            System.Boolean retval = pcb_ruleIntf.Scope2Includes(tmpargP);
            return retval;
        }

        public static System.Boolean NetScopeMatches(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
        {
            System.Object tmpargP1 = argP1;
            System.Object tmpargP2 = argP2;
            // The pair is forwarded in the given order, argP1 then argP2. NetScopeMatches,
            // CheckBinaryScope and both ActualCheck forms keep that order.
            System.Boolean retval = pcb_ruleIntf.NetScopeMatches(tmpargP1, tmpargP2);
            return retval;
        }

        public static System.Boolean CheckBinaryScope(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
        {
            System.Object tmpargP1 = argP1;
            System.Object tmpargP2 = argP2;
            System.Boolean retval = pcb_ruleIntf.CheckBinaryScope(tmpargP1, tmpargP2);
            return retval;
        }

        public static System.Boolean CheckUnaryScope(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            System.Boolean retval = pcb_ruleIntf.CheckUnaryScope(tmpargP);
            return retval;
        }

        public static IPCB_Violation ActualCheck(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
        {
            System.Object tmpargP1 = argP1;
            System.Object tmpargP2 = argP2;
            // The result is cast with as, so a null result and any object that is not an
            // IPCB_Violation both come back as null.
            System.Object retval = pcb_ruleIntf.Internal_ActualCheck(tmpargP1, tmpargP2);
            return retval as IPCB_Violation;
        }

        public static System.Boolean ActualCheck_1(this IPCB_Rule pcb_ruleIntf, IPCB_Primitive argP1, IPCB_Primitive argP2, DXP.IInterfaceList argViolations)
        {
            System.Object tmpargP1 = argP1;
            System.Object tmpargP2 = argP2;
            // argViolations is passed as the same list object, so any entries the interface adds
            // can be seen by the caller afterwards.
            System.Object tmpargViolations = argViolations;
            System.Boolean retval = pcb_ruleIntf.ActualCheck_1(tmpargP1, tmpargP2, tmpargViolations);
            return retval;
        }

        public static System.String GetState_ViolationDescriptorString(this IPCB_Rule pcb_ruleIntf, IPCB_Violation argV)
        {
            System.Object tmpargV = argV;
            // The violation is passed as a plain object, and the interface's string is returned
            // unchanged, null included.
            System.String retval = pcb_ruleIntf.GetState_ViolationDescriptorString(tmpargV);
            return retval;
        }
    }
}
