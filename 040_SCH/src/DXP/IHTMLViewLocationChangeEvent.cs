/*
 * Callback that receives the view's new location as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewLocationChangeEvent
    {
        [DispId(4565)] void Invoke(string argNewLocation);
    }
}
