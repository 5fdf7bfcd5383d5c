/*
 * Clones a task attribute, casting the copy with `as` so a non-attribute result comes back as
 * null.
 */
namespace DXP {
    public static class IEDMS_TaskAttributeHelper {
        public static IEDMS_TaskAttribute Clone(this IEDMS_TaskAttribute edms_taskattributeIntf) {
        	return edms_taskattributeIntf.Internal_Clone() as IEDMS_TaskAttribute;
        }
    }
}
