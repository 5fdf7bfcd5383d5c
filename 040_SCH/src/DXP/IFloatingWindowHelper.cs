/*
 * Returns a floating window's handle as nuint by unpacking the raw object with
 * UIntPtrHelper.FromObject.
 */
using System;

namespace DXP;

public static class IFloatingWindowHelper
{
    public static nuint GetHandle(this IFloatingWindow floatingwindowIntf)
    {
        return UIntPtrHelper.FromObject(floatingwindowIntf.Internal_GetHandle());
    }
}
