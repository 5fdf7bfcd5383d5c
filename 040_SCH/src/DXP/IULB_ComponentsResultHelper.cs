/*
 * Typed access to a component query result: the whole component list as an interface list, which
 * can be replaced, the first component, or one chosen by GUID. Single lookups are cast with `as`
 * to IULB_Component. Anything the underlying call returns that is not a component, null included,
 * reaches the caller as null.
 */
namespace DXP {
    public static class IULB_ComponentsResultHelper {
        public static IInterfaceList GetComponents(this IULB_ComponentsResult ulb_componentsresultIntf) {
        	return ulb_componentsresultIntf.Internal_GetComponents() as IInterfaceList;
        }
        
        public static void SetComponents(this IULB_ComponentsResult ulb_componentsresultIntf, IInterfaceList argValue) {
            object i = argValue;
        	ulb_componentsresultIntf.SetComponents(i);
        }
        
        public static IULB_Component GetFirstComponent(this IULB_ComponentsResult ulb_componentsresultIntf) {
        	return ulb_componentsresultIntf.Internal_GetFirstComponent() as IULB_Component;
        }
        
        public static IULB_Component GetComponentByGUID(this IULB_ComponentsResult ulb_componentsresultIntf, string argGUID) {
        	return ulb_componentsresultIntf.Internal_GetComponentByGUID(argGUID) as IULB_Component;
        }
    }
}
