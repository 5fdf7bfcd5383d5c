/*
 * Typed access to the action list that GetPossibleActions returns, either by position or by object
 * GUID, with argIndex filled by the underlying search. Results are cast with `as`, so a miss
 * yields null.
 */
namespace DXP {
    public static class IEDMS_TaskUserActionListHelper {
        public static IEDMS_TaskUserAction GetAction(this IEDMS_TaskUserActionList edms_taskuseractionlistIntf, int argi) {
        	return edms_taskuseractionlistIntf.Internal_GetAction(argi) as IEDMS_TaskUserAction;
        }
        
        public static IEDMS_TaskUserAction FindActionByObjectGUID(this IEDMS_TaskUserActionList edms_taskuseractionlistIntf, string argObjectGUID, out int argIndex) {
        	return edms_taskuseractionlistIntf.Internal_FindActionByObjectGUID(argObjectGUID, out argIndex) as IEDMS_TaskUserAction;
        }
    }
}
