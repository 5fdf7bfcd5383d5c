/*
 * Adds one double maximum slope to the rule dispatch interface, with a matching getter and setter
 * under consecutive DispIds.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_RuleMaxSlopeFallingEdge : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506744)]
        double GetState_MaxSlope();
        [DispId(506745)]
        void SetState_MaxSlope(double argValue);
    }
}
