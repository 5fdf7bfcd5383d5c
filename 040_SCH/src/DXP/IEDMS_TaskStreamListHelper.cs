/*
 * Fetches a task stream entry by position, casting with `as` so a result that is not an entry is
 * null.
 */
namespace DXP {
    public static class IEDMS_TaskStreamListHelper {
        public static IEDMS_TaskStreamItem GetStreamItem(this IEDMS_TaskStreamList edms_taskstreamlistIntf, int argi) {
        	return edms_taskstreamlistIntf.Internal_GetStreamItem(argi) as IEDMS_TaskStreamItem;
        }
    }
}
