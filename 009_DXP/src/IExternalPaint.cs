/*
 * Supplies an icon name and paints a thumbnail into the 32-bit handle passed as argDC, reporting
 * the outcome as a bool.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IExternalPaint
    {
        [DispId(612)]
        string GetIconName();

        [DispId(613)]
        bool PaintThumbnail(uint argDC);
    }
}
