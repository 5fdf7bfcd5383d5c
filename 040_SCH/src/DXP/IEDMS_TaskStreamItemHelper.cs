/*
 * Typed access to one entry in a task's stream: its attachments as a wide-string dictionary and
 * its change list. Each is cast with `as`, giving null on a mismatch.
 */
namespace DXP {
    public static class IEDMS_TaskStreamItemHelper {
        public static IEDMS_DictionaryWideString GetAttachments(this IEDMS_TaskStreamItem edms_taskstreamitemIntf) {
        	return edms_taskstreamitemIntf.Internal_GetAttachments() as IEDMS_DictionaryWideString;
        }
        
        public static IEDMS_TaskStreamItemChangeList GetChanges(this IEDMS_TaskStreamItem edms_taskstreamitemIntf) {
        	return edms_taskstreamitemIntf.Internal_GetChanges() as IEDMS_TaskStreamItemChangeList;
        }
    }
}
