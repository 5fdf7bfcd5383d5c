/*
 * Adds a double voltage value to the rule dispatch interface, read and written through one getter
 * and setter pair.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleSupplyNets : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506748)]
        double GetState_Voltage();
        [DispId(506749)]
        void SetState_Voltage(double argValue);
    }
}
