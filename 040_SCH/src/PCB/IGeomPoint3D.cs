/*
 * A read-only dispatch point with double X, Y and Z, returned by every other Geom interface here
 * for its points and directions.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGeomPoint3D
    {
        [DispId(514451)]
        double GetX();

        [DispId(514453)]
        double GetY();

        [DispId(514455)]
        double GetZ();

    }
}
