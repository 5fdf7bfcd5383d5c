using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_WideStrings interface represents a pcb key name.
    ///
    /// </summary>
    public static class IPCB_WideStringsHelper
    {
        public static TDuplicates GetDuplicates(this IPCB_WideStrings pcb_widestringsIntf)
        {
            // An Int32 outside TDuplicates comes back as an undefined enum value.
            return (TDuplicates)pcb_widestringsIntf.Internal_GetDuplicates();
        }

        /// <summary>
        /// Determines whether duplicate values can be stored in the string list. Duplicates enumerated is dupIgnore to discard a new string if its value matches with an existing string, dupAccept to add the new string even if its value matches with an existing string or dupError which raises an exception when an attempt is made to add a new string whose value matches with an existing string.
        /// </summary>
        public static void SetDuplicates(this IPCB_WideStrings pcb_widestringsIntf, TDuplicates argValue)
        {
            System.Int32 dummy_argValue;
            // The duplicates policy goes out as its Int32 value; per the summary dupError makes a
            // later duplicate add raise an exception.
            dummy_argValue = (System.Int32)argValue;
            pcb_widestringsIntf.SetDuplicates(dummy_argValue);
        }

    }

}
