/*
 * Copies one library component into another through CopyTo, sending the target as object and the
 * TCopyMode as its underlying int.
 */
using System;
namespace PCB {
    public static class IPCB_LibComponentHelper {
        public static void CopyTo(this IPCB_LibComponent pcb_libcomponentIntf, IPCB_LibComponent argP, TCopyMode argCopyMode) {
            object vargP = (object)argP;
            int vargCopyMode = (int)(argCopyMode);
            pcb_libcomponentIntf.CopyTo(vargP, vargCopyMode);
        }
    } // IPCB_LibComponentHelper
} // namespace
