/*
 * Reads a user action's type as TTaskUserActionType from its int, with no range check. Its
 * parameters come back as a task attribute list cast with `as`.
 */
namespace DXP {
    public static class IEDMS_TaskUserActionHelper {
        public static TTaskUserActionType GetActionType(this IEDMS_TaskUserAction edms_taskuseractionIntf) {
        	return (TTaskUserActionType)edms_taskuseractionIntf.Internal_GetActionType();
        }
        
        public static IEDMS_TaskAttributeList GetParameters(this IEDMS_TaskUserAction edms_taskuseractionIntf) {
        	return edms_taskuseractionIntf.Internal_GetParameters() as IEDMS_TaskAttributeList;
        }
    }
}
