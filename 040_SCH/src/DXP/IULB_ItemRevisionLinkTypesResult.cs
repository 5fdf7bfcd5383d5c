/*
 * Carries the outcome of an asynchronous query for link types. The list travels as an untyped
 * object. The hidden getters return untyped COM objects that callers must cast, including one link
 * type looked up by GUID.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionLinkTypesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(4282)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinkTypes();

        [DispId(4283)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisionLinkTypes(object argValue);

        [DispId(4284)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionLinkTypeByGUID(string argGUID);
    }
}
