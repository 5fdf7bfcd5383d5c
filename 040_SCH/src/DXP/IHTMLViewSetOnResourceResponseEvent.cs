/*
 * Callback that receives an integer resource response code.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewSetOnResourceResponseEvent
    {
        [DispId(5945)] void Invoke(int argResponseCode);
    }
}
