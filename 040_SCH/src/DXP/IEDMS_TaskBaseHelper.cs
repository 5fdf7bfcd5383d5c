/*
 * Typed access to a task's core fields. State and type travel as ints cast to and from
 * TTaskStateType and TTaskType, while the stream list, system parameters and parameters travel as
 * untyped objects cast back with `as`. Every field has a getter and a setter, so a task from
 * IEDMS_TaskServiceHelper.CreateTaskBase can be filled through these setters before AddTaskBase or
 * UpdateTaskBase sends it.
 */
namespace DXP {
    public static class IEDMS_TaskBaseHelper {
        public static TTaskStateType GetTaskState(this IEDMS_TaskBase edms_taskbaseIntf) {
        	// There is no range check: an int outside TTaskStateType comes back as an unnamed enum
        	// value.
        	return (TTaskStateType)edms_taskbaseIntf.Internal_GetTaskState();
        }
        
        public static TTaskType GetTaskType(this IEDMS_TaskBase edms_taskbaseIntf) {
        	return (TTaskType)edms_taskbaseIntf.Internal_GetTaskType();
        }
        
        public static void SetTaskState(this IEDMS_TaskBase edms_taskbaseIntf, TTaskStateType argValue) {
            int i = (int)argValue;
        	// An int does not convert to TTaskStateType, so this binds to the interface's own int
        	// member instead of recursing into this extension.
        	edms_taskbaseIntf.SetTaskState(i);
        }
        
        public static void SetTaskType(this IEDMS_TaskBase edms_taskbaseIntf, TTaskType argValue) {
            int i = (int)argValue;
        	edms_taskbaseIntf.SetTaskType(i);
        }
        
        public static IEDMS_TaskStreamList GetStreamList(this IEDMS_TaskBase edms_taskbaseIntf) {
        	return edms_taskbaseIntf.Internal_GetStreamList() as IEDMS_TaskStreamList;
        }
        
        public static void SetStreamList(this IEDMS_TaskBase edms_taskbaseIntf, IEDMS_TaskStreamList argTaskStreamList) {
            // The value is upcast to object so the call binds to the interface's own object-typed
            // member. This helper passes null through without checking.
            object i = argTaskStreamList;
        	edms_taskbaseIntf.SetStreamList(i);
        }
        
        public static void SetSystemParameters(this IEDMS_TaskBase edms_taskbaseIntf, IEDMS_TaskAttributeList argValue) {
            object i = argValue;
        	edms_taskbaseIntf.SetSystemParameters(i);
        }
        
        public static IEDMS_TaskAttributeList GetSystemParameters(this IEDMS_TaskBase edms_taskbaseIntf) {
        	return edms_taskbaseIntf.Internal_GetSystemParameters() as IEDMS_TaskAttributeList;
        }
        
        public static void SetParameters(this IEDMS_TaskBase edms_taskbaseIntf, IEDMS_TaskAttributeList argValue) {
            object i = argValue;
        	edms_taskbaseIntf.SetParameters(i);
        }
        
        public static IEDMS_TaskAttributeList GetParameters(this IEDMS_TaskBase edms_taskbaseIntf) {
        	return edms_taskbaseIntf.Internal_GetParameters() as IEDMS_TaskAttributeList;
        }
    }
}
