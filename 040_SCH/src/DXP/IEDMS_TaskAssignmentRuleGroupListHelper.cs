/*
 * Typed access to a list of task assignment rule groups, mirroring the group data list one level
 * down: get by index, find by GUID, create a new group, or clone the list. argIndex in the find
 * and create calls is filled by the underlying method, and each returned object is cast with `as`.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleGroupListHelper {
        public static IEDMS_TaskAssignmentRuleGroup GetRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, int argi) {
        	return edms_taskassignmentrulegrouplistIntf.Internal_GetRuleGroup(argi) as IEDMS_TaskAssignmentRuleGroup;
        }
        
        public static IEDMS_TaskAssignmentRuleGroup FindRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, string argGUID, out int argIndex) {
        	return edms_taskassignmentrulegrouplistIntf.Internal_FindRuleGroup(argGUID, out argIndex) as IEDMS_TaskAssignmentRuleGroup;
        }
        
        public static IEDMS_TaskAssignmentRuleGroup NewRuleGroup(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf, out int argIndex) {
        	// The new group comes back together with its position. A null return means the
        	// underlying call gave nothing usable as a rule group.
        	return edms_taskassignmentrulegrouplistIntf.Internal_NewRuleGroup(out argIndex) as IEDMS_TaskAssignmentRuleGroup;
        }
        
        public static IEDMS_TaskAssignmentRuleGroupList Clone(this IEDMS_TaskAssignmentRuleGroupList edms_taskassignmentrulegrouplistIntf) {
        	return edms_taskassignmentrulegrouplistIntf.Internal_Clone() as IEDMS_TaskAssignmentRuleGroupList;
        }
    }
}
