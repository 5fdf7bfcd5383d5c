/*
 * A read-only dispatch plane offered two ways: as four double values A, B, C and D, and as an
 * IGeomPoint3D origin and direction.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomPlane
    {
        [DispId(520078)]
        double GetA();

        [DispId(520080)]
        double GetB();

        [DispId(520082)]
        double GetC();

        [DispId(520084)]
        double GetD();

        [DispId(520086)]
        IGeomPoint3D GetOrigin();

        [DispId(520088)]
        IGeomPoint3D GetDirection();

    }
}
