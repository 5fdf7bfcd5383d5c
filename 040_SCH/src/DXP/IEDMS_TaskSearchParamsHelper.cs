/*
 * Builds and reads the filter for task queries, the object that GetLifecycleTasks and
 * GetPartRequestTasks take by reference. Task type, sort direction and condition type travel as
 * enum ints, and conditions travel as an attribute list behind object. The allowed task states
 * travel as a set packed into a TransportSet mask. Both the packing in SetTaskStates and the
 * unpacking in GetTaskStates use the argument 7, so a set written and then read back goes through
 * the same width.
 */
namespace DXP {
    public static class IEDMS_TaskSearchParamsHelper {
        public static void SetTaskType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskType argValue) {
            int i = (int)argValue;
        	edms_tasksearchparamsIntf.SetTaskType(i);
        }
        
        public static void SetTaskStates(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskStateTypeSet argValue) {
            // GetSetMask folds the enum set into a mask, which is wrapped in a TransportSet so it
            // can pass as ITransportSet. Changing 7 here without also changing it in GetTaskStates
            // would make the two directions disagree.
            ITransportSet i = new TransportSet(SetHelper<TTaskStateType>.GetSetMask(argValue, 7));
        	edms_tasksearchparamsIntf.SetTaskStates(i);
        }
        
        public static TTaskType GetTaskType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf) {
        	return (TTaskType)edms_tasksearchparamsIntf.Internal_GetTaskType();
        }
        
        public static TTaskStateTypeSet GetTaskStates(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf) {
        	return (new TTaskStateTypeSet
        		(SetHelper<TTaskStateType>.GetEnumSet(edms_tasksearchparamsIntf.Internal_GetTaskStates(), 7)));
        }
        
        public static void SetConditions(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, IEDMS_TaskAttributeList argValue) {
            object i = argValue;
        	edms_tasksearchparamsIntf.SetConditions(i);
        }
        
        public static IEDMS_TaskAttributeList GetConditions(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf) {
        	return edms_tasksearchparamsIntf.Internal_GetConditions() as IEDMS_TaskAttributeList;
        }
        
        public static void SetSortDirection(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskSortDirection argValue) {
            int i = (int)argValue;
        	edms_tasksearchparamsIntf.SetSortDirection(i);
        }
        
        public static void SetConditionType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf, TTaskConditionType argValue) {
            int i = (int)argValue;
        	edms_tasksearchparamsIntf.SetConditionType(i);
        }
        
        public static TTaskSortDirection GetSortDirection(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf) {
        	return (TTaskSortDirection)edms_tasksearchparamsIntf.Internal_GetSortDirection();
        }
        
        public static TTaskConditionType GetConditionType(this IEDMS_TaskSearchParams edms_tasksearchparamsIntf) {
        	return (TTaskConditionType)edms_tasksearchparamsIntf.Internal_GetConditionType();
        }
    }
}
