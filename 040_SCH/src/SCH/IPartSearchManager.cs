/*
 * Declares hidden part search calls. They browse supplier links from a suggested keyword string,
 * edit the supplier links of a component passed as an untyped object and return a bool, select a
 * part, and read the selected parts.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartSearchManager
    {
        [DispId(520733)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_BrowseSupplierLinks(string argSuggestedKeywords);

        [DispId(520734)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool EditSupplierLinks(object argSchComponent);

        [DispId(521181)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_SelectPart();

        [DispId(521641)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetSelectedParts();
    }
}
