/*
 * A read-only dispatch rectangle in integer coordinates that offers several getter sets: left,
 * bottom, right and top edges, X1/Y1/X2/Y2 corners, Lx/Ly/Hx/Hy pairs, and ICoordPoint corners.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoordRect
    {
        [DispId(504301)]
        int GetLeft();

        [DispId(504303)]
        int GetBottom();

        [DispId(504305)]
        int GetRight();

        [DispId(504307)]
        int GetTop();

        [DispId(504309)]
        int GetX1();

        [DispId(504311)]
        int GetY1();

        [DispId(504313)]
        int GetX2();

        [DispId(504315)]
        int GetY2();

        [DispId(504317)]
        int GetLx();

        [DispId(504319)]
        int GetLy();

        [DispId(504321)]
        int GetHx();

        [DispId(504323)]
        int GetHy();

        /// <summary>
        /// The four point getters return ICoordPoint objects rather than raw ints, so each call
        /// yields another dispatch object to read X and Y from.
        /// </summary>
        [DispId(504325)]
        ICoordPoint GetLocation1();

        [DispId(504327)]
        ICoordPoint GetLocation2();

        [DispId(504329)]
        ICoordPoint GetBottomLeft();

        [DispId(504331)]
        ICoordPoint GetTopRight();

    }
}
