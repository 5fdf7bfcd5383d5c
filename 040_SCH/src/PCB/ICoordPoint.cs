/*
 * A read-only dispatch point with integer X and Y getters and no setters.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoordPoint
    {
        [DispId(504297)]
        int GetX();

        [DispId(504299)]
        int GetY();

    }
}
