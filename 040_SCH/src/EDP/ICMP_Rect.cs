/*
 * Read-only late-bound view of a rectangle's bounds as four doubles. No setters are declared, so
 * the bounds can only be read here.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICMP_Rect
    {
        [DispId(527041)] double GetMinX();
        [DispId(527056)] double GetMinY();
        [DispId(527045)] double GetMaxX();
        [DispId(527031)] double GetMaxY();
    }
}
