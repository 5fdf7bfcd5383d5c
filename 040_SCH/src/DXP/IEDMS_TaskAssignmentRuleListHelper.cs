/*
 * Typed access to a list of task assignment rules, the collection that GetAssignmentRules fills
 * and that AddAssignmentRules and UpdateAssignmentRules send back through the task service. Rules
 * can be created blank or for an object GUID and task type, fetched by index, or found by GUID or
 * by object GUID, and the list can be cloned. Every result is cast with `as`, so a miss or a
 * mismatch yields null.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleListHelper {
        public static IEDMS_TaskAssignmentRule NewRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, out int argIndex) {
        	return edms_taskassignmentrulelistIntf.Internal_NewRule(out argIndex) as IEDMS_TaskAssignmentRule;
        }
        
        public static IEDMS_TaskAssignmentRule GetRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, int argi) {
        	return edms_taskassignmentrulelistIntf.Internal_GetRule(argi) as IEDMS_TaskAssignmentRule;
        }
        
        public static IEDMS_TaskAssignmentRule FindRule(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argGUID, out int argIndex) {
        	return edms_taskassignmentrulelistIntf.Internal_FindRule(argGUID, out argIndex) as IEDMS_TaskAssignmentRule;
        }
        
        public static IEDMS_TaskAssignmentRuleList Clone(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf) {
        	return edms_taskassignmentrulelistIntf.Internal_Clone() as IEDMS_TaskAssignmentRuleList;
        }
        
        /// <summary>
        /// Searches by argObjectGUID, the same kind of key that NewRule_1 and GetAssignmentRules
        /// take, rather than by FindRule's argGUID.
        /// </summary>
        public static IEDMS_TaskAssignmentRule FindRuleByObjectGUID(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argObjectGUID, out int argIndex) {
        	return edms_taskassignmentrulelistIntf.Internal_FindRuleByObjectGUID(argObjectGUID, out argIndex) as IEDMS_TaskAssignmentRule;
        }
        
        public static IEDMS_TaskAssignmentRule NewRule_1(this IEDMS_TaskAssignmentRuleList edms_taskassignmentrulelistIntf, string argObjectGUID, TTaskType argTaskType, out int argIndex) {
            // The task type is passed as its enum's int value, and argIndex receives the new
            // rule's position from the underlying call.
            int i = (int)argTaskType;
        	return edms_taskassignmentrulelistIntf.Internal_NewRule_1(argObjectGUID, i, out argIndex) as IEDMS_TaskAssignmentRule;
        }
    }
}
