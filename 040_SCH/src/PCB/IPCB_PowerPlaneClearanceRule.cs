/*
 * Power plane clearance rule holding a single int clearance, read and written through one getter
 * and setter pair on top of the shared rule members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PowerPlaneClearanceRule : IPCB_Rule, IPCB_Primitive
{
    [DispId(506665)]
    int GetState_Clearance();

    [DispId(506666)]
    void SetState_Clearance(int argValue);
}
