/*
 * Typed front end to the task service. Each method narrows enums to ints and widens interface
 * arguments to object, then calls the same-named member on the service. All but the two Create
 * methods return the service's success flag, with any error message in argErrorMsg.
 * CreateSearchParams supplies the filter for GetLifecycleTasks and GetPartRequestTasks, and
 * CreateTaskBase supplies a task for AddTaskBase, UpdateTaskBase and their Ext forms.
 * GetAssignmentRules yields a rule list of the kind AddAssignmentRules and UpdateAssignmentRules
 * take, and out values other than the search parameters pass straight through uncast.
 */
namespace DXP {
    public static class IEDMS_TaskServiceHelper {
        public static bool GetLifecycleTasks(this IEDMS_TaskService edms_taskserviceIntf, out IInterfaceList argTasksItemExtList, out string argErrorMsg, ref IEDMS_TaskSearchParams argSearchParams, bool argIncludeStream) {
            // The ref argument is copied into an object local because the underlying member takes
            // ref object, and C# will not pass a differently typed variable by ref.
            object i = argSearchParams;
        	bool result = edms_taskserviceIntf.GetLifecycleTasks(out argTasksItemExtList, out argErrorMsg, ref i, argIncludeStream);
            // Copies back whatever the service left in the ref slot. If that is not search
            // parameters, the caller's variable becomes null, and this step runs only when the
            // call returns rather than throws.
            argSearchParams = i as IEDMS_TaskSearchParams;
            return result;
        }
        
        public static bool GetAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, TTaskType argTaskType, string argObjectGUID, out IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg) {
            // The task type is narrowed to its enum's int value. The rule list out parameter is
            // already typed, so it is handed through untouched.
            int i = (int)argTaskType;
        	return edms_taskserviceIntf.GetAssignmentRules(i, argObjectGUID, out argRules, out argErrorMsg);
        }
        
        public static bool AddAssignmentRule(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRule argRule, out string argErrorMsg) {
            // The rule is widened to object so the service's own member is called. An object
            // argument never matches this extension's typed parameter, so there is no recursion.
            object i = argRule;
        	return edms_taskserviceIntf.AddAssignmentRule(i, out argErrorMsg);
        }
        
        public static bool UpdateAssignmentRule(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRule argRule, out string argErrorMsg) {
            object i = argRule;
        	return edms_taskserviceIntf.UpdateAssignmentRule(i, out argErrorMsg);
        }
        
        public static bool AddAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg) {
            object i = argRules;
        	return edms_taskserviceIntf.AddAssignmentRules(i, out argErrorMsg);
        }
        
        public static bool UpdateAssignmentRules(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskAssignmentRuleList argRules, out string argErrorMsg) {
            object i = argRules;
        	return edms_taskserviceIntf.UpdateAssignmentRules(i, out argErrorMsg);
        }
        
        public static bool GetTaskStream(this IEDMS_TaskService edms_taskserviceIntf, string argTaskGUID, out IEDMS_TaskStreamList argTaskStreamList, out string argErrorMsg) {
        	return edms_taskserviceIntf.GetTaskStream(argTaskGUID, out argTaskStreamList, out argErrorMsg);
        }
        
        public static IEDMS_TaskSearchParams CreateSearchParams(this IEDMS_TaskService edms_taskserviceIntf) {
        	// Returns null if the service gives back an object that is not search parameters, so
        	// check the result before passing it by reference to the task queries.
        	return edms_taskserviceIntf.Internal_CreateSearchParams() as IEDMS_TaskSearchParams;
        }
        
        public static bool GetPossibleActions(this IEDMS_TaskService edms_taskserviceIntf, string argObjectGUID, TTaskType argTaskType, out IEDMS_TaskUserActionList argTaskUserActionList, out string argErrorMsg) {
            int i = (int)argTaskType;
        	return edms_taskserviceIntf.GetPossibleActions(argObjectGUID, i, out argTaskUserActionList, out argErrorMsg);
        }
        
        public static bool GetPartRequestTasks(this IEDMS_TaskService edms_taskserviceIntf, out IInterfaceList argTasksItemExtList, out string argErrorMsg, ref IEDMS_TaskSearchParams argSearchParams) {
            object i = argSearchParams;
        	// Uses the same copy-in, copy-back pattern as GetLifecycleTasks, without the stream
        	// flag.
        	bool result = edms_taskserviceIntf.GetPartRequestTasks(out argTasksItemExtList, out argErrorMsg, ref i);
            argSearchParams = i as IEDMS_TaskSearchParams;
            return result;
        }
        
        public static IEDMS_TaskBase CreateTaskBase(this IEDMS_TaskService edms_taskserviceIntf) {
        	// Returns a fresh task object for AddTaskBase or AddTaskBaseExt, or null if the result
        	// is not an IEDMS_TaskBase.
        	return edms_taskserviceIntf.Internal_CreateTaskBase() as IEDMS_TaskBase;
        }
        
        public static bool AddTaskBase(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskBase argTaskBase, out string argErrorMsg) {
            object i = argTaskBase;
        	return edms_taskserviceIntf.AddTaskBase(i, out argErrorMsg);
        }
        
        public static bool UpdateTaskBase(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskBase argTaskBase, out string argErrorMsg) {
            object i = argTaskBase;
        	return edms_taskserviceIntf.UpdateTaskBase(i, out argErrorMsg);
        }
        
        public static bool GetCustomStates(this IEDMS_TaskService edms_taskserviceIntf, out IEDMS_TaskStateList argTaskStateList, out string argErrorMsg) {
        	return edms_taskserviceIntf.GetCustomStates(out argTaskStateList, out argErrorMsg);
        }
        
        public static bool SetCustomStates(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskStateList argCustomStates, out string argErrorMsg) {
            object i = argCustomStates;
        	return edms_taskserviceIntf.SetCustomStates(i, out argErrorMsg);
        }
        
        public static bool GetAllowedAssigns(this IEDMS_TaskService edms_taskserviceIntf, string argTaskGUID, TTaskType argTaskType, out IEDMS_TaskAllowedAssigns argAllowedAssigns, out string argErrorMsg) {
            int i = (int)argTaskType;
        	return edms_taskserviceIntf.GetAllowedAssigns(argTaskGUID, i, out argAllowedAssigns, out argErrorMsg);
        }
        
        public static bool GetAttachmentsList(this IEDMS_TaskService edms_taskserviceIntf, string argTaskGUID, out IEDMS_DictionaryWideString argFileList, out string argErrorMsg) {
        	return edms_taskserviceIntf.GetAttachmentsList(argTaskGUID, out argFileList, out argErrorMsg);
        }
        
        public static bool AddTaskBaseExt(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskBase argTaskBaseSource, out IEDMS_TaskExt argTaskBaseExtResult, out string argErrorMsg) {
            object i = argTaskBaseSource;
        	// The source task goes in as object, and the extended result comes back already typed
        	// through argTaskBaseExtResult, alongside the success flag.
        	return edms_taskserviceIntf.AddTaskBaseExt(i, out argTaskBaseExtResult, out argErrorMsg);
        }
        
        public static bool UpdateTaskBaseExt(this IEDMS_TaskService edms_taskserviceIntf, IEDMS_TaskBase argTaskBaseSource, out IEDMS_TaskExt argTaskBaseExtResult, out string argErrorMsg) {
            object i = argTaskBaseSource;
        	return edms_taskserviceIntf.UpdateTaskBaseExt(i, out argTaskBaseExtResult, out argErrorMsg);
        }
    }
}
