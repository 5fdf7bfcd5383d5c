/*
 * Typed wrappers on a rule group: GetData returns its list of group data entries and Clone returns
 * a copy. Each is cast with `as`, so a mismatched or null result is handed back as null.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleGroupHelper {
        public static IEDMS_TaskAssignmentRuleGroupDataList GetData(this IEDMS_TaskAssignmentRuleGroup edms_taskassignmentrulegroupIntf) {
        	return edms_taskassignmentrulegroupIntf.Internal_GetData() as IEDMS_TaskAssignmentRuleGroupDataList;
        }
        
        public static IEDMS_TaskAssignmentRuleGroup Clone(this IEDMS_TaskAssignmentRuleGroup edms_taskassignmentrulegroupIntf) {
        	return edms_taskassignmentrulegroupIntf.Internal_Clone() as IEDMS_TaskAssignmentRuleGroup;
        }
    }
}
