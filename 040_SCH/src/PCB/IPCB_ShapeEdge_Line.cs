using System;
using System.Runtime.InteropServices;

namespace PCB
{
    /// <summary>
    /// A straight edge of a region shape: it adds nothing to IPCB_ShapeEdge, whose start and end
    /// points give the line (the edge type is TPCB_ShapeEdgeType's line kind).
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_ShapeEdge_Line : IPCB_ShapeEdge
    {
    }
}
