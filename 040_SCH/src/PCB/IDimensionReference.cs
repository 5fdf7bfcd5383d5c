/*
 * A read-only dispatch reference made of an ICoordPoint location and an integer anchor value.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDimensionReference
    {
        [DispId(504391)]
        ICoordPoint GetPoint();

        [DispId(504393)]
        int GetAnchor();

    }
}
