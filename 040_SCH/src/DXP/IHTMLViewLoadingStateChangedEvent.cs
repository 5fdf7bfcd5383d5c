/*
 * Callback that receives the view's loading state as a single bool.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHTMLViewLoadingStateChangedEvent
    {
        [DispId(5944)] void Invoke(bool argLoadingState);
    }
}
