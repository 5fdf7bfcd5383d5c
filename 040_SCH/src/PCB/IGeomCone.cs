/*
 * A read-only dispatch cone given by apex, origin and direction as IGeomPoint3D objects, with
 * radius and semi-angle as doubles; the angle unit is not fixed here.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomCone
    {
        [DispId(520096)]
        IGeomPoint3D GetApex();

        [DispId(520098)]
        IGeomPoint3D GetOrigin();

        [DispId(520100)]
        IGeomPoint3D GetDirection();

        [DispId(520102)]
        double GetRadius();

        [DispId(520104)]
        double GetSemiAngle();

    }
}
