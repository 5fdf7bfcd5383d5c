/*
 * A read-only dispatch sphere with origin, direction and X and Y directions as IGeomPoint3D
 * objects and a double radius, laid out like IGeomCircle.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomSphere
    {
        [DispId(520106)]
        IGeomPoint3D GetOrigin();

        [DispId(520108)]
        IGeomPoint3D GetDirection();

        [DispId(520110)]
        IGeomPoint3D GetXdirection();

        [DispId(520112)]
        IGeomPoint3D GetYdirection();

        [DispId(520114)]
        double GetRadius();

    }
}
