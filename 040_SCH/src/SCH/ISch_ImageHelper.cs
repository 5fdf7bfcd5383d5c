/*
 * Draws an image to a device-context handle at the given position and size, passing the color mode
 * as an integer.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_ImageHelper
{
    public static void DrawToHDC(this ISch_Image sch_imageIntf, uint argHandle, int argx, int argy, int argWidth, int argHeight, TPaintColorMode argColorMode)
    {
        int i = (int)argColorMode;
        sch_imageIntf.DrawToHDC(argHandle, argx, argy, argWidth, argHeight, i);
    }
}
