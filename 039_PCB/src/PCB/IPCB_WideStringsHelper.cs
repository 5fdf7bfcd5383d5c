/*
 * Reads and writes an IPCB_WideStrings object's duplicates setting as a TDuplicates enum,
 * converting to and from the int its members use. No value check is made.
 */
namespace PCB {
    public static class IPCB_WideStringsHelper {
        public static TDuplicates GetDuplicates(this IPCB_WideStrings pcb_widestringsIntf) {
            int vDuplicates = pcb_widestringsIntf.Internal_GetDuplicates();
            return (TDuplicates)vDuplicates;
        }
        public static void SetDuplicates(this IPCB_WideStrings pcb_widestringsIntf, TDuplicates argValue) {
            int vargValue = (int)(argValue);
            pcb_widestringsIntf.SetDuplicates(vargValue);
        }
    } // IPCB_WideStringsHelper
} // namespace
