/*
 * Typed lookup and creation over a list of rule group data entries: fetch by position, find by
 * GUID, append a new entry, or clone the list. Find and New report the entry's position through
 * argIndex, straight from the underlying call. Every result is cast with `as`, so a miss or a
 * mismatched type arrives as null.
 */
namespace DXP {
    public static class IEDMS_TaskAssignmentRuleGroupDataListHelper {
        public static IEDMS_TaskAssignmentRuleGroupData GetGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, int argi) {
        	return edms_taskassignmentrulegroupdatalistIntf.Internal_GetGroupData(argi) as IEDMS_TaskAssignmentRuleGroupData;
        }
        
        public static IEDMS_TaskAssignmentRuleGroupData FindGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, string argGUID, out int argIndex) {
        	// argIndex is written by the underlying call itself, so test the returned reference
        	// for null rather than assuming any particular index on a miss.
        	return edms_taskassignmentrulegroupdatalistIntf.Internal_FindGroupData(argGUID, out argIndex) as IEDMS_TaskAssignmentRuleGroupData;
        }
        
        public static IEDMS_TaskAssignmentRuleGroupData NewGroupData(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf, out int argIndex) {
        	return edms_taskassignmentrulegroupdatalistIntf.Internal_NewGroupData(out argIndex) as IEDMS_TaskAssignmentRuleGroupData;
        }
        
        public static IEDMS_TaskAssignmentRuleGroupDataList Clone(this IEDMS_TaskAssignmentRuleGroupDataList edms_taskassignmentrulegroupdatalistIntf) {
        	return edms_taskassignmentrulegroupdatalistIntf.Internal_Clone() as IEDMS_TaskAssignmentRuleGroupDataList;
        }
    }
}
