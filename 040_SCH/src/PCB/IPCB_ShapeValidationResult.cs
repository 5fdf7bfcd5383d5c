using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Interface IPCB_ShapeValidationResult An interface that defines information about the validity of a shape.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeValidationResult {
        /// <summary>
        /// Valid error indexes run from zero to ErrorCount minus one; a count of zero means no
        /// errors were reported.
        /// </summary>
        [DispId(522639)]
        int ErrorCount();

        [DispId(522640)]
        int GetErrorCode(int argIndex);
    }
}
