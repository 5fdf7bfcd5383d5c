/*
 * Describes a binary item by its path and an integer item type, which is a bare number with no
 * enumeration.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeBinaryItem
    {
        [DispId(3062)][EditorBrowsable(EditorBrowsableState.Never)] int Internal_GetItemType();
        [DispId(3063)] string GetPath();
    }
}
