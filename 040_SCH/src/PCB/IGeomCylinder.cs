/*
 * A read-only dispatch cylinder defined by an IGeomPoint3D origin and direction and a double
 * radius.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomCylinder
    {
        [DispId(520090)]
        IGeomPoint3D GetOrigin();

        [DispId(520092)]
        IGeomPoint3D GetDirection();

        [DispId(520094)]
        double GetRadius();

    }
}
