/*
 * Returns the nodes from an asynchronous item revision tree query, either as the whole collection
 * or as its first node, both as untyped objects. SetItemRevisionNodes stores a collection back
 * into the result.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionNodesResult : IEDM_AsyncBasicResult, IEDM_AsyncResult
    {
        [DispId(1705)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetFirstItemRevisionNode();

        [DispId(1904)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemRevisionNodes();

        [DispId(1905)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemRevisionNodes(object argValue);
    }
}
