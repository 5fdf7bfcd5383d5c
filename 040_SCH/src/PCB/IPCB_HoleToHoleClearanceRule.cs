/*
 * Declares a dispatch interface, extending IPCB_Rule and IPCB_Primitive, for a rule that holds an
 * int gap and a stacked micro-via flag, each with a getter and a setter.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_HoleToHoleClearanceRule : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506824)]
        int GetState_Gap();
        [DispId(506825)]
        bool GetState_AllowStackedMicroVias();
        [DispId(506826)]
        void SetState_Gap(
            int argValue);
        [DispId(506827)]
        void SetState_AllowStackedMicroVias(
            bool argValue);

    }
}
