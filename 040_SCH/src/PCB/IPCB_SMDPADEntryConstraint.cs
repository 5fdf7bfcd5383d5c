/*
 * Adds four independent bool flags to the rule dispatch interface, each with its own getter and
 * setter. Nothing in the interface makes the flags exclusive, so any of the sixteen combinations
 * can be written, and each setter changes only its own flag.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SMDPADEntryConstraint : IPCB_Rule, IPCB_Primitive
    {
        [DispId(510171)]
        bool GetState_Can_Side();
        [DispId(510172)]
        bool GetState_Can_Corner();
        [DispId(510173)]
        bool GetState_Can_AnyAngle();
        [DispId(510174)]
        bool GetState_Can_IgnoreFirstCorner();
        [DispId(510175)]
        void SetState_Can_Side(bool argValue);
        [DispId(510176)]
        void SetState_Can_Corner(bool argValue);
        [DispId(510177)]
        void SetState_Can_AnyAngle(bool argValue);
        [DispId(510178)]
        void SetState_Can_IgnoreFirstCorner(bool argValue);
    }
}
