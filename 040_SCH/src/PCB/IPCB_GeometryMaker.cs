/*
 * Declares a dispatch interface with a single call that builds geometry from a primitive object
 * and returns the result as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

#pragma warning disable CS1591

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB_GeometryMaker
    {
        [DispId(513471)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_BuildGeometry(
            object argPrim);

    }
}
