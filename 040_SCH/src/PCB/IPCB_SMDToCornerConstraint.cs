/*
 * Adds to the rule dispatch interface an int distance with a getter and setter; being an int, it
 * holds whole units only.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SMDToCornerConstraint : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506746)]
        int GetState_Distance();
        [DispId(506747)]
        void SetState_Distance(int argValue);
    }
}
