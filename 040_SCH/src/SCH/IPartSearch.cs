/*
 * Declares a single hidden call that returns the selected supplier links as an untyped object
 * under DispId 515584.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartSearch
    {
        [DispId(515584)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSelectedSupplierLinks();
    }
}
