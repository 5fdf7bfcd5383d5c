/*
 * Copies one library component into another, passing the target as object and the TCopyMode as its
 * int value.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
    public static class IPCB_LibComponentHelper
    {
        public static void CopyTo(this IPCB_LibComponent pcb_libcomponentIntf, IPCB_LibComponent argP, TCopyMode argCopyMode)
        {
            object argPAsIntf = (object)argP;
            int argCopyModeAsInt = (int)argCopyMode;
            pcb_libcomponentIntf.CopyTo(argPAsIntf, argCopyModeAsInt);
        }
    }
}
