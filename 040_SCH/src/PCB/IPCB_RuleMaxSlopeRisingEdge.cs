/*
 * Adds one double maximum slope to the rule dispatch interface, with a getter and setter under
 * DispIds just below the falling-edge pair.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleMaxSlopeRisingEdge : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506742)]
        double GetState_MaxSlope();
        [DispId(506743)]
        void SetState_MaxSlope(double argValue);
    }
}
