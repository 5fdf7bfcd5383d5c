/*
 * Wraps the result of an asynchronous item revision query. Hidden members hand back untyped
 * objects: the full set, its first revision, or one revision chosen by GUID. SetItemRevisions
 * replaces the stored set.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionsResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1697)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemRevision();

        [DispId(1698)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionByGUID(string argGUID);

        [DispId(1896)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisions();

        [DispId(1897)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisions(object argValue);
    }
}
