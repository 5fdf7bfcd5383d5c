/*
 * Typed access to an operation tree, in which each operation holds indexed sub-operations and
 * parameters, and FindOperation searches by GUID. Getters cast with `as`, so a missing or
 * mismatched result is null. Setters and adders widen their argument to object so the operation's
 * own members are called.
 */
namespace DXP {
    public static class IULB_OperationHelper {
        public static IULB_Operation GetSubOperation(this IULB_Operation ulb_operationIntf, int argIndex) {
        	return ulb_operationIntf.Internal_GetSubOperation(argIndex) as IULB_Operation;
        }
        
        public static void SetSubOperation(this IULB_Operation ulb_operationIntf, int argIndex, IULB_Operation argRecord) {
            // Replaces the sub-operation at argIndex; this helper does no bounds check of its own.
            object i = argRecord;
        	ulb_operationIntf.SetSubOperation(argIndex, i);
        }
        
        public static void AddSubOperation(this IULB_Operation ulb_operationIntf, IULB_Operation argRecord) {
            object i = argRecord;
        	ulb_operationIntf.AddSubOperation(i);
        }
        
        public static IULB_Operation FindOperation(this IULB_Operation ulb_operationIntf, string argGUID) {
        	return ulb_operationIntf.Internal_FindOperation(argGUID) as IULB_Operation;
        }
        
        public static IULB_OperationParameter GetParameter(this IULB_Operation ulb_operationIntf, int argi) {
        	return ulb_operationIntf.Internal_GetParameter(argi) as IULB_OperationParameter;
        }
        
        public static IULB_OperationParameter GetParameterByGUID(this IULB_Operation ulb_operationIntf, string argGUID) {
        	return ulb_operationIntf.Internal_GetParameterByGUID(argGUID) as IULB_OperationParameter;
        }
        
        public static void AddOperationParameter(this IULB_Operation ulb_operationIntf, IULB_OperationParameter argParameter) {
            // Parameters added here are read back by index through GetParameter or by GUID through
            // GetParameterByGUID.
            object i = argParameter;
        	ulb_operationIntf.AddOperationParameter(i);
        }
    }
}
