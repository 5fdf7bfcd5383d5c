/*
 * Reads and replaces a result's GUID strings. The getter casts to IStrings with `as`, and the
 * setter passes the value as object.
 */
namespace DXP {
    public static class IULB_GUIDsResultHelper {
        public static IStrings GetGUIDs(this IULB_GUIDsResult ulb_guidsresultIntf) {
        	return ulb_guidsresultIntf.Internal_GetGUIDs() as IStrings;
        }
        
        public static void SetGUIDs(this IULB_GUIDsResult ulb_guidsresultIntf, IStrings argValue) {
            object i = argValue;
        	ulb_guidsresultIntf.SetGUIDs(i);
        }
    }
}
