/*
 * Adds one double setting to the rule dispatch interface, the maximum flight time, read and
 * written through a getter and setter pair.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleFlightTime_FallingEdge : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506740)]
        double GetState_MaximumFlightTime();
        [DispId(506741)]
        void SetState_MaximumFlightTime(double argValue);
    }
}
