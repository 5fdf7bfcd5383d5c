/*
 * A read-only dispatch point with integer X, Y and Z getters; IGeomPoint3D uses double instead.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoordPoint3D
    {
        [DispId(504371)]
        int GetX();

        [DispId(504373)]
        int GetY();

        [DispId(504375)]
        int GetZ();

    }
}
