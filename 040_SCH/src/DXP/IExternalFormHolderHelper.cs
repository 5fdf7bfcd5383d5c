/*
 * Moves window handles between nuint and the object form the holder interface uses, through
 * UIntPtrHelper. FromObject handles reading the parent window, and ToObject handles writing the
 * dialog handle.
 */
using System;

namespace DXP;

public static class IExternalFormHolderHelper
{
    public static nuint GetParentWindow(this IExternalFormHolder externalformholderIntf)
    {
        return UIntPtrHelper.FromObject(externalformholderIntf.Internal_GetParentWindow());
    }
    public static void SetDialogHandle(this IExternalFormHolder externalformholderIntf, nuint argHandle)
    {
        object i = UIntPtrHelper.ToObject(argHandle);
        externalformholderIntf.SetDialogHandle(i);
    }
}
