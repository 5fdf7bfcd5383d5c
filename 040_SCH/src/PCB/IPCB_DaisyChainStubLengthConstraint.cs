/*
 * Holds one integer limit for a daisy-chain stub length rule. Because it derives from IPCB_Rule
 * and IPCB_Primitive, any implementer also carries those members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DaisyChainStubLengthConstraint : IPCB_Rule, IPCB_Primitive
    {
        [DispId(506618)]
        int GetState_Limit();
        [DispId(506619)]
        void SetState_Limit(int argValue);
    }
}
