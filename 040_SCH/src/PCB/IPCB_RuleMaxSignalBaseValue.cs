/*
 * Adds a single double maximum to the rule dispatch interface, read by GetState_Maximum and
 * written by SetState_Maximum.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleMaxSignalBaseValue : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506736)]
        double GetState_Maximum();
        [DispId(506737)]
        void SetState_Maximum(double argValue);
    }
}
