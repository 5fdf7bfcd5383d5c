/*
 * Typed access to an operation query result, shaped like IULB_ComponentsResult: the operation
 * list, which can be replaced, the first operation, or one by GUID. Each getter casts with `as`,
 * so a result that is not an operation, null included, reaches the caller as null.
 */
namespace DXP {
    public static class IULB_OperationsResultHelper {
        public static IInterfaceList GetOperations(this IULB_OperationsResult ulb_operationsresultIntf) {
        	return ulb_operationsresultIntf.Internal_GetOperations() as IInterfaceList;
        }
        
        public static void SetOperations(this IULB_OperationsResult ulb_operationsresultIntf, IInterfaceList argValue) {
            object i = argValue;
        	ulb_operationsresultIntf.SetOperations(i);
        }
        
        public static IULB_Operation GetFirstOperation(this IULB_OperationsResult ulb_operationsresultIntf) {
        	return ulb_operationsresultIntf.Internal_GetFirstOperation() as IULB_Operation;
        }
        
        public static IULB_Operation GetOperationByGUID(this IULB_OperationsResult ulb_operationsresultIntf, string argGUID) {
        	return ulb_operationsresultIntf.Internal_GetOperationByGUID(argGUID) as IULB_Operation;
        }
    }
}
