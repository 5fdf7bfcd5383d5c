/*
 * Declares a part provider with a read-only GUID, name and enabled flag, plus a hidden getter that
 * returns its options page as an untyped object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartProvider
    {
        [DispId(521151)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetOptionsPage();

        [DispId(521228)]
        string GetGUID();

        [DispId(521229)]
        string GetName();

        [DispId(521230)]
        bool GetEnabled();
    }
}
