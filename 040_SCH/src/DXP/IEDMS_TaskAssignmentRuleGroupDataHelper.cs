/*
 * Typed access to a rule group data entry. Its object type moves as an int cast to and from
 * TGroupDataType, and Clone returns the copy cast with `as`, which is null if the copy is not
 * group data.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleGroupDataHelper {
        public static void SetObjectType(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf, TGroupDataType argValue) {
            int i = (int)argValue;
        	// This binds to the interface's own int member, not to this extension, because an int
        	// does not convert to the enum.
        	edms_taskassignmentrulegroupdataIntf.SetObjectType(i);
        }
        
        public static TGroupDataType GetObjectType(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf) {
        	return (TGroupDataType)edms_taskassignmentrulegroupdataIntf.Internal_GetObjectType();
        }
        
        public static IEDMS_TaskAssignmentRuleGroupData Clone(this IEDMS_TaskAssignmentRuleGroupData edms_taskassignmentrulegroupdataIntf) {
        	return edms_taskassignmentrulegroupdataIntf.Internal_Clone() as IEDMS_TaskAssignmentRuleGroupData;
        }
    }
}
