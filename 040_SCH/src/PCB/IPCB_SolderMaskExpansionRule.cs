using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SolderMaskExpansionRule An interface for solder mask expansion rule.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SolderMaskExpansionRule : IPCB_Rule, IPCB_Primitive {
        /// <summary>
        /// The expansion is an integer in board units.
        /// </summary>
        [DispId(506667)]
        int GetState_Expansion();

        [DispId(506668)]
        void SetState_Expansion(int argValue);
    }
}
