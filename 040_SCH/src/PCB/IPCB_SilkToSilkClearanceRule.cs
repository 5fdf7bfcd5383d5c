using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SilkToSilkClearanceRule An interface for a silk to silk clearance rule.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SilkToSilkClearanceRule : IPCB_Rule, IPCB_Primitive {
        /// <summary>
        /// The clearance is an integer in board units.
        /// </summary>
        [DispId(506834)]
        int GetState_SilkToSilkClearance();

        [DispId(506835)]
        void SetState_SilkToSilkClearance(int argValue);
    }
}
