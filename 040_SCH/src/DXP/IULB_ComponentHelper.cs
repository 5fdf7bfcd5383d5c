/*
 * Typed getters and setters for a component's revision and for its symbol, footprint and
 * simulation lists. Getters cast the Internal_ results with `as`, giving null on a mismatch.
 * Setters widen the argument to object so the call binds to the component's own object-typed
 * member. Components come from IULB_ComponentsResult in this namespace.
 */
namespace DXP {
    public static class IULB_ComponentHelper {
        public static IULB_ItemRevision GetRevision(this IULB_Component ulb_componentIntf) {
        	return ulb_componentIntf.Internal_GetRevision() as IULB_ItemRevision;
        }
        
        public static IInterfaceList GetSymbols(this IULB_Component ulb_componentIntf) {
        	return ulb_componentIntf.Internal_GetSymbols() as IInterfaceList;
        }
        
        public static IInterfaceList GetFootprints(this IULB_Component ulb_componentIntf) {
        	return ulb_componentIntf.Internal_GetFootprints() as IInterfaceList;
        }
        
        public static void SetRevision(this IULB_Component ulb_componentIntf, IULB_ItemRevision argValue) {
            // A null revision is passed on as is; this helper adds no check.
            object i = argValue;
        	ulb_componentIntf.SetRevision(i);
        }
        
        public static void SetSymbols(this IULB_Component ulb_componentIntf, IInterfaceList argValue) {
            object i = argValue;
        	ulb_componentIntf.SetSymbols(i);
        }
        
        public static void SetFootprints(this IULB_Component ulb_componentIntf, IInterfaceList argValue) {
            object i = argValue;
        	ulb_componentIntf.SetFootprints(i);
        }
        
        public static IInterfaceList GetSimulations(this IULB_Component ulb_componentIntf) {
        	// Simulations follow the same untyped list pattern as symbols and footprints.
        	return ulb_componentIntf.Internal_GetSimulations() as IInterfaceList;
        }
        
        public static void SetSimulations(this IULB_Component ulb_componentIntf, IInterfaceList argValue) {
            object i = argValue;
        	ulb_componentIntf.SetSimulations(i);
        }
    }
}
