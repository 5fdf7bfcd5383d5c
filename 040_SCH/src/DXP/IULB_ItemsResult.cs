/*
 * Holds the outcome of an asynchronous item query, carrying three collections side by side: items,
 * item revisions and life cycle state changes. Each collection has a whole-set getter, a setter, a
 * first-element getter and a by-GUID lookup. All of them pass untyped objects that the caller must
 * cast. The DispIds run in two blocks: the first-element and by-GUID getters in one, and the
 * whole-set getters and setters in another.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        /// <summary>
        /// Each member is hidden from IntelliSense by EditorBrowsable but can still be called when
        /// named directly.
        /// </summary>
        [DispId(1691)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItem();

        [DispId(1692)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemRevision();

        [DispId(1693)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstLifeCycleStateChange();

        [DispId(1694)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemByGUID(string argGUID);

        [DispId(1695)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionByGUID(string argGUID);

        [DispId(1696)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStateChangeByGUID(string argGUID);

        [DispId(1890)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItems();

        [DispId(1891)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisions();

        [DispId(1892)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetLifeCycleStateChanges();

        [DispId(1893)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItems(object argValue);

        [DispId(1894)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisions(object argValue);

        [DispId(1895)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifeCycleStateChanges(object argValue);
    }
}
