/*
 * Declares one hidden dispatch method, bound to DispId 5465, that takes an untyped argCodeList
 * object and returns nothing.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IViewWithNotificationFilter
    {
        [DispId(5465)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void GetNotificationHandlers(Object argCodeList);
    }
}
