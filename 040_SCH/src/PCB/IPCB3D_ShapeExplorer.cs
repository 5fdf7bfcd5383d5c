/*
 * Iterates sub-shapes of a shape. Init takes the shape as object plus a uint kind to find. A loop
 * then calls More for its out bool, reads Current as IPCB3D_Shape, and calls Next.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_ShapeExplorer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514459)]
        int Init(object argshape, uint argtoFind);

        [DispId(514460)]
        int More(out bool argvalue);

        [DispId(514461)]
        int Next();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(514462)]
        int Current(out IPCB3D_Shape argpPCB3D_ShapeShape);
    }
}
