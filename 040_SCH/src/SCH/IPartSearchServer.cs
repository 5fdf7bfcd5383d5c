/*
 * Declares a single hidden accessor that returns the part search manager as an untyped object for
 * the caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartSearchServer
    {
        [DispId(520737)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartSearchManager();
    }
}
