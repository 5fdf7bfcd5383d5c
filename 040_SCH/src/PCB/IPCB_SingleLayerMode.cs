using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_SingleLayerMode An interface that defines the single layer mode settings.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_SingleLayerMode {
        /// <summary>
        /// The copper side comes back as a raw integer.
        /// </summary>
        [DispId(529706), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_CopperSide();
    }
}
