/*
 * Hands a DXP.Point to the interface's Import_FromUser_Execute as a DXP.IPoint and returns its
 * boolean result unchanged.
 */
using ADCore;

namespace PCB
{
    public static class IPCB_ComponentUpdateOptionsHelper
    {
        public static bool Import_FromUser_Execute(this IPCB_ComponentUpdateOptions pcb_componentupdateoptionsIntf, DXP.Point argMousePos)
        {
            DXP.IPoint argumentValue = argMousePos;
            bool boolean_Value = pcb_componentupdateoptionsIntf.Import_FromUser_Execute(argumentValue);
            return boolean_Value;
        }
    }
}
