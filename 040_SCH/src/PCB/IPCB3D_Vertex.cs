/*
 * Reads one 3D vertex over IDispatch, either as three doubles through GetXYZ or as an IGeomPoint3D
 * through GetPoint. Both return an int marshalled as an HRESULT, which callers check.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [ComVisible(true), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB3D_Vertex
    {
        [DispId(520156)]
        [return: MarshalAs(UnmanagedType.Error)]
        int GetXYZ(out double argX, out double argY, out double argZ);

        [DispId(520157)]
        [return: MarshalAs(UnmanagedType.Error)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int GetPoint(out IGeomPoint3D argpResultPoint);
    }
}
