/*
 * Adds a double maximum flight time to the rule dispatch interface, with its own getter and setter
 * under DispIds distinct from the falling-edge variant.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleFlightTime_RisingEdge : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506738)]
        double GetState_MaximumFlightTime();
        [DispId(506739)]
        void SetState_MaximumFlightTime(double argValue);
    }
}
