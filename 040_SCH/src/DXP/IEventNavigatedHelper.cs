/*
 * Reads the navigated event's window value as an object and converts it to a nuint via
 * UIntPtrHelper.
 */
using System;

namespace DXP;

public static class IEventNavigatedHelper
{
    public static nuint GetWnd(this IEventNavigated eventnavigatedIntf)
    {
        return UIntPtrHelper.FromObject(eventnavigatedIntf.Internal_GetWnd());
    }
} // IEventNavigatedHelper
