/*
 * Declares a late-bound part catalog interface with session ID and service URL get/set pairs. Its
 * hidden calls upsert or delete part choices, list supplier and provider options, fetch dynamic
 * component data and look up part choice lists. Every hidden call returns an untyped object that
 * callers must cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartCatalog2
    {
        [DispId(513650)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetAggregatorSupplierList();

        [DispId(513652)]
        string GetSessionID();

        [DispId(513653)]
        string GetServiceURL();

        [DispId(513654)]
        void SetSessionID(string argValue);

        [DispId(513655)]
        void SetServiceURL(string argValue);

        [DispId(513695)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpsertPartChoiceList(object argPartChoiceList);

        [DispId(513697)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_DeletePartChoicesForItem(string argItemGuid);

        [DispId(513747)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProviderSupplierOptionsList();

        /// <summary>
        /// Several item GUIDs share one string argument; a parameter set, a bool wait flag and an
        /// untyped callback object complete the request.
        /// </summary>
        [DispId(513755)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetComponentDynamicDataListAsync(string argItemGUIDs, ITransportSet argParameterList, bool argWaitUntilCompleted, object argCallback);

        [DispId(513778)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoiceInfoList(object argPartIdentifier);

        [DispId(513779)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetItemPartChoiceList(string argItemGuid);
    }
}
