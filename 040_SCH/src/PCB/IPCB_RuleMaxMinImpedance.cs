/*
 * Adds a minimum and a maximum, both doubles, to the rule dispatch interface, each with its own
 * getter and setter. Nothing in the interface ties one value to the other.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleMaxMinImpedance : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506730)]
        double GetState_Minimum();
        [DispId(506731)]
        double GetState_Maximum();
        [DispId(506732)]
        void SetState_Minimum(double argValue);
        [DispId(506733)]
        void SetState_Maximum(double argValue);
    }
}
