/*
 * Holds item tags returned by an asynchronous query. Callers get the whole set, the first tag or a
 * tag found by GUID as untyped objects, and SetItemTags puts a set back. All members are hidden
 * from IntelliSense.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemTagsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(3569)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemTags();

        [DispId(3570)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemTags(object argValue);

        [DispId(3571)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemTag();

        [DispId(3572)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemTagByGUID(string argGUID);
    }
}
