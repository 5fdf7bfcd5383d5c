/*
 * Adds a single double minimum to the rule dispatch interface, with its getter and setter pair
 * under consecutive DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleMinSignalTopValue : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506734)]
        double GetState_Minimum();
        [DispId(506735)]
        void SetState_Minimum(double argValue);
    }
}
