/*
 * Converts a managed project parameter's source between the TManagedProjectParameterSource enum
 * and the int the underlying interface uses, in both directions.
 */
namespace DXP {
    public static class IEDMS_ManagedProjectParameterHelper {
        public static TManagedProjectParameterSource GetParameterSource(this IEDMS_ManagedProjectParameter edms_managedprojectparameterIntf) {
        	// The int is cast without a range check, so an unknown value comes back as an unnamed
        	// enum value rather than an error.
        	return (TManagedProjectParameterSource)edms_managedprojectparameterIntf.Internal_GetParameterSource();
        }
        
        public static void SetParameterSource(this IEDMS_ManagedProjectParameter edms_managedprojectparameterIntf, TManagedProjectParameterSource argValue) {
            int i = (int)argValue;
        	edms_managedprojectparameterIntf.SetParameterSource(i);
        }
    }
}
