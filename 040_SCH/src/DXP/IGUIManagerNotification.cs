/*
 * Notification that carries an integer code and a payload returned as object, which callers cast
 * themselves.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGUIManagerNotification : INotification
    {
        [DispId(5052)] int GetCode();
        [DispId(5053)][EditorBrowsable(EditorBrowsableState.Never)] object Internal_GetData();
    }
}
