/*
 * Holds the result of an asynchronous item revision link query. All members are hidden from
 * IntelliSense and pass untyped objects: the whole set, its first link, or one link found by GUID.
 * The caller must cast each result to a concrete interface.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionLinksResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1699)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemRevisionLink();

        [DispId(1700)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinkByGUID(string argGUID);

        [DispId(1898)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinks();

        [DispId(1899)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisionLinks(object argValue);
    }
}
