/*
 * Typed access to a task attribute list, the type used for task parameters, system parameters,
 * search conditions and rule applicability. It can create a name/value attribute, get one by
 * index, find one by GUID, or clone the list.
 */
namespace DXP {
    public static class IEDMS_TaskAttributeListHelper {
        public static IEDMS_TaskAttribute NewAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, string argName, string argValue, out int argIndex) {
        	// The underlying call writes the new attribute's position to argIndex. The returned
        	// reference is null if the object is not an attribute.
        	return edms_taskattributelistIntf.Internal_NewAttribute(argName, argValue, out argIndex) as IEDMS_TaskAttribute;
        }
        
        public static IEDMS_TaskAttribute GetAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, int argi) {
        	return edms_taskattributelistIntf.Internal_GetAttribute(argi) as IEDMS_TaskAttribute;
        }
        
        public static IEDMS_TaskAttribute FindAttribute(this IEDMS_TaskAttributeList edms_taskattributelistIntf, string argGUID, out int argIndex) {
        	return edms_taskattributelistIntf.Internal_FindAttribute(argGUID, out argIndex) as IEDMS_TaskAttribute;
        }
        
        public static IEDMS_TaskAttributeList Clone(this IEDMS_TaskAttributeList edms_taskattributelistIntf) {
        	return edms_taskattributelistIntf.Internal_Clone() as IEDMS_TaskAttributeList;
        }
    }
}
