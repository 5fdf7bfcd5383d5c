/*
 * Adds to the rule dispatch interface a percent setting held as a double, with one getter and one
 * setter.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SMDNeckDownConstraint : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506797)]
        double GetState_Percent();
        [DispId(506798)]
        void SetState_Percent(double argValue);
    }
}
