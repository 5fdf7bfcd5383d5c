/*
 * Carries a navigation event's int code and the value from GetWnd, returned as a 32-bit unsigned
 * integer.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEventNavigated
    {
        [DispId(596)]
        int GetCode();

        [DispId(597)]
        uint GetWnd();
    }
}
