/*
 * Declares a part choices client with session ID and service URL get/set pairs, a hidden upsert,
 * and a hidden lookup across several components and part sources. Its member names echo
 * IPartCatalog2, but the DispIds differ, so neither interface can stand in for the other.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoicesClient
    {
        [DispId(526457)]
        string GetSessionID();

        [DispId(526440)]
        string GetServiceURL();

        [DispId(526454)]
        void SetSessionID(string argValue);

        [DispId(526465)]
        void SetServiceURL(string argValue);

        [DispId(526461)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_UpsertPartChoiceList(object argPartChoiceList);

        [DispId(526478)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetPartChoicesByMultipleComponents(object argComponentIDList, object argPartSourceList);
    }
}
