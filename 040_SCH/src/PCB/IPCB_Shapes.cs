using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB {
    /// <summary>
    /// Interface IPCB_Shapes An interface that defines a collection of shape-based primitives.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Shapes {
        /// <summary>
        /// Items are fetched by index as late-bound objects, so a caller must cast each result to
        /// the shape interface it expects.
        /// </summary>
        [DispId(521531)]
        int Count();

        [DispId(521532), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_Items(int argIndex);
    }
}
