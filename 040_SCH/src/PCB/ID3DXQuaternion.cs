/*
 * A read-only dispatch quaternion whose X, Y, Z and W come back as single-precision float, unlike
 * the double-based Geom interfaces.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ID3DXQuaternion
    {
        [DispId(504383)]
        float GetX();

        [DispId(504385)]
        float GetY();

        [DispId(504387)]
        float GetZ();

        [DispId(504389)]
        float GetW();

    }
}
