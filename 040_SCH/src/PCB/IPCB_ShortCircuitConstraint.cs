using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_ShortCircuitConstraint An interface for a short circuit constraint rule.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShortCircuitConstraint : IPCB_Rule, IPCB_Primitive {
        /// <summary>
        /// The rule carries a single flag saying whether a short circuit is allowed.
        /// </summary>
        [DispId(506671)]
        bool GetState_Allowed();

        [DispId(506672)]
        void SetState_Allowed(bool argValue);
    }
}
