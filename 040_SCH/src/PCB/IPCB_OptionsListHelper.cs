/*
 * Inserts, deletes and looks up option sets in an IPCB_OptionsList. Options objects are passed
 * untyped, and lookups are keyed by the integer value of a TOptionsObjectId.
 */
namespace PCB;


public static class IPCB_OptionsListHelper
{
    public static void Insert(this IPCB_OptionsList pcb_optionslistIntf, IPCB_AbstractOptions argOptions)
    {
        object i = argOptions;
        pcb_optionslistIntf.Insert(i);
        
    }

    public static void Delete(this IPCB_OptionsList pcb_optionslistIntf, IPCB_AbstractOptions argOptions)
    {
        object i = argOptions;
        pcb_optionslistIntf.Delete(i);
        
    }

    public static IPCB_AbstractOptions GetState_OptionSet(this IPCB_OptionsList pcb_optionslistIntf, TOptionsObjectId argObjectId)
    {
        int i = (int)argObjectId;
        // Yields null when the id finds nothing or the result is not an IPCB_AbstractOptions.
        return pcb_optionslistIntf.Internal_GetState_OptionSet(i) as IPCB_AbstractOptions;
        
    }

}
