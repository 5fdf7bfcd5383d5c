/*
 * Describes an item by its path string and an int item type that is hidden from IntelliSense.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IFreeBinaryItem
    {
        [DispId(3062)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetItemType();

        [DispId(3063)]
        string GetPath();
    }
}
