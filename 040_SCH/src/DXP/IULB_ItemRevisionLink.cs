/*
 * Describes a link record between two item revisions. Each end is named by a vault GUID plus an
 * item revision GUID, and a link type GUID names the kind of link. Extra link data travels as an
 * opaque string, and every call is late-bound by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevisionLink : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
    {
        [DispId(1423)]
        void SetChildVaultGUID(string argValue);

        [DispId(1424)]
        void SetChildItemRevisionGUID(string argValue);

        [DispId(1425)]
        void SetParentVaultGUID(string argValue);

        [DispId(1426)]
        void SetParentItemRevisionGUID(string argValue);

        [DispId(1427)]
        string GetChildVaultGUID();

        [DispId(1428)]
        string GetChildItemRevisionGUID();

        [DispId(1429)]
        string GetParentVaultGUID();

        [DispId(1430)]
        string GetParentItemRevisionGUID();

        [DispId(3065)]
        void SetData(string argValue);

        [DispId(3066)]
        string GetData();

        [DispId(4276)]
        void SetLinkTypeGUID(string argValue);

        [DispId(4277)]
        string GetLinkTypeGUID();
    }
}
