/*
 * Reads a task's allowed user action types as a TTaskUserActionTypeSet. It decodes the raw value
 * returned underneath through SetHelper, called with the argument 8.
 */
namespace DXP {
    public static class IEDMS_TaskBaseExtHelper {
        public static TTaskUserActionTypeSet GetUserActionTypes(this IEDMS_TaskBaseExt edms_taskbaseextIntf) {
        	return (new TTaskUserActionTypeSet
        		(SetHelper<TTaskUserActionType>.GetEnumSet(edms_taskbaseextIntf.Internal_GetUserActionTypes(), 8)));
        }
    }
}
