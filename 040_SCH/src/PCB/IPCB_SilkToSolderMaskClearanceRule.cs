/*
 * Declares the IDispatch view of a silkscreen to solder mask clearance rule. It holds an integer
 * gap and a flag for clearance to exposed copper, each with a getter and setter.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SilkToSolderMaskClearanceRule An interface for a silk to soldermask clearance rule.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SilkToSolderMaskClearanceRule : IPCB_Rule, IPCB_Primitive {
        [DispId(506830)]
        int GetState_SilkToMaskGap();

        [DispId(506831)]
        void SetState_SilkToMaskGap(int argValue);

        [DispId(506832)]
        bool GetState_IsClearanceToExposedCopper();

        [DispId(506833)]
        void SetState_IsClearanceToExposedCopper(bool argValue);
    }
}
