/*
 * A read-only dispatch circle made of IGeomPoint3D values for the centre and three direction
 * vectors, plus a double radius; each point getter returns a separate dispatch object.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomCircle
    {
        [DispId(520116)]
        IGeomPoint3D GetCenter();

        [DispId(520118)]
        IGeomPoint3D GetDirection();

        [DispId(520120)]
        IGeomPoint3D GetXdirection();

        [DispId(520122)]
        IGeomPoint3D GetYdirection();

        [DispId(520124)]
        double GetRadius();

    }
}
