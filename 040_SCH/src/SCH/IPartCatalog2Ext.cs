/*
 * Declares three more hidden catalog calls: part choice lookup by a string of item GUIDs, lookup
 * by a part identifier list with a wait flag and a callback object, and a part source listing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2Ext
    {
        [DispId(515209)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceListByItems(string argItemGUIDs);

        [DispId(515208)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceListByInfo(object argPartIdentifierList, bool argWaitUntilCompleted, object argCallback);

        [DispId(515304)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartSourceList();
    }
}
