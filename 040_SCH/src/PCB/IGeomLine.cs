/*
 * A read-only dispatch line given by an IGeomPoint3D origin and an IGeomPoint3D direction.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomLine
    {
        [DispId(520126)]
        IGeomPoint3D GetOrigin();

        [DispId(520128)]
        IGeomPoint3D GetDirection();

    }
}
