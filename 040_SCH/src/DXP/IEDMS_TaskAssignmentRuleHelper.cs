/*
 * Typed wrappers on one task assignment rule: its applicability attribute list, a clone, and its
 * rule group list, which can be read or replaced.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleHelper {
        public static IEDMS_TaskAttributeList GetApplience(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf) {
        	return edms_taskassignmentruleIntf.Internal_GetApplience() as IEDMS_TaskAttributeList;
        }
        
        public static IEDMS_TaskAssignmentRule Clone(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf) {
        	return edms_taskassignmentruleIntf.Internal_Clone() as IEDMS_TaskAssignmentRule;
        }
        
        public static void SetGroups(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf, IEDMS_TaskAssignmentRuleGroupList argValue) {
            // The list is widened to object because the underlying SetGroups takes object. The
            // instance member is chosen over this extension, since object does not convert back to
            // the list type.
            object i = argValue;
        	edms_taskassignmentruleIntf.SetGroups(i);
        }
        
        public static IEDMS_TaskAssignmentRuleGroupList GetGroups(this IEDMS_TaskAssignmentRule edms_taskassignmentruleIntf) {
        	return edms_taskassignmentruleIntf.Internal_GetGroups() as IEDMS_TaskAssignmentRuleGroupList;
        }
    }
}
