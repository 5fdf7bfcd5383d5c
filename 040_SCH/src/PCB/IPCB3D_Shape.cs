/*
 * Minimal shape handle reporting a uint type, a null flag and a uint orientation, each through an
 * out parameter alongside an int return.
 */
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IPCB3D_Shape
    {
        [DispId(514457)]
        int GetShapeType(out uint argpResultType);

        [DispId(520130)]
        int IsNull(out bool argpResult);

        [DispId(520131)]
        int GetShapeOrientation(out uint argpResult);
    }
}
