/*
 * Tests two IGeomPlane planes for coplanarity within a linear and an angular tolerance, returning
 * an int and the answer through an out bool.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_GeomTool
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(520181)]
        int IsCoplanar(IGeomPlane argfirstPlane, IGeomPlane argsecondPlane, double arglinearTolerance, double argngularTolerance, out bool argpResult);
    }
}
