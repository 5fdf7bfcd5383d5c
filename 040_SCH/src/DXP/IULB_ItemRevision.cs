/*
 * Exposes an item revision record to managed code as a late-bound IDispatch interface. Scalar
 * fields come as Set/Get pairs, and access flags come as SetCan/GetCan pairs. The revision id's
 * levels and separators are two indexed lists, built with Add, Insert and Clear. Every member is
 * invoked by its DispId, so the numbers, not the declaration order, bind each method to the COM
 * object.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevision : IEDM_ParameterizedRecord, IEDM_Record, IEDM_Object
    {
        /// <summary>
        /// Only the DispId ties a member to its COM counterpart, so renumbering one sends calls to
        /// a different member or makes them fail at run time.
        /// </summary>
        [DispId(1463)]
        void SetRevisionId(string argValue);

        [DispId(1464)]
        void SetFolderGUID(string argValue);

        [DispId(1465)]
        void SetAncestorRevisionGUID(string argValue);

        [DispId(1466)]
        void SetDescription(string argValue);

        [DispId(1467)]
        void SetComment(string argValue);

        [DispId(1468)]
        void SetLifeCycleStateGUID(string argValue);

        [DispId(1469)]
        void SetItemGUID(string argValue);

        [DispId(1470)]
        void SetItemHRID(string argValue);

        [DispId(1471)]
        void SetItemDescription(string argValue);

        /// <summary>
        /// The release date crosses the boundary as a double, and this interface does not say how
        /// that double encodes a date.
        /// </summary>
        [DispId(1472)]
        void SetReleaseDate(double argValue);

        [DispId(1473)]
        void SetContentTypeGUID(string argValue);

        /// <summary>
        /// Sharing control is a plain int here, with no enum to limit its range.
        /// </summary>
        [DispId(1474)]
        void SetSharingControl(int argValue);

        [DispId(1475)]
        void SetCanRead(bool argValue);

        [DispId(1476)]
        void SetCanUpdate(bool argValue);

        [DispId(1477)]
        void SetCanCreate(bool argValue);

        [DispId(1478)]
        void SetCanDelete(bool argValue);

        [DispId(1479)]
        string GetRevisionId();

        [DispId(1480)]
        string GetFolderGUID();

        [DispId(1481)]
        string GetAncestorRevisionGUID();

        [DispId(1482)]
        string GetDescription();

        [DispId(1483)]
        string GetComment();

        [DispId(1484)]
        string GetLifeCycleStateGUID();

        [DispId(1485)]
        string GetItemGUID();

        [DispId(1486)]
        string GetItemHRID();

        [DispId(1487)]
        string GetItemDescription();

        [DispId(1488)]
        double GetReleaseDate();

        [DispId(1489)]
        string GetContentTypeGUID();

        [DispId(1490)]
        int GetSharingControl();

        /// <summary>
        /// Levels and separators are held in two separate lists. Each list has its own Add, Insert,
        /// Clear, count and indexed getter, and no member here joins them into one id.
        /// </summary>
        [DispId(1491)]
        void AddRevisionIdLevel(string argValue);

        /// <summary>
        /// This interface passes argIndex to the COM side unchecked, so any range rule lives on
        /// that side.
        /// </summary>
        [DispId(1492)]
        void InsertRevisionIdLevel(int argIndex, string argValue);

        [DispId(1493)]
        void ClearRevisionIdLevels();

        [DispId(1494)]
        void AddRevisionIdSeparator(string argValue);

        [DispId(1495)]
        void InsertRevisionIdSeparator(int argIndex, string argValue);

        [DispId(1496)]
        void ClearRevisionIdSeparators();

        /// <summary>
        /// Use the two counts to bound the raw int index given to GetRevisionIdLevel and
        /// GetRevisionIdSeparator.
        /// </summary>
        [DispId(1497)]
        int GetRevisionIdLevelCount();

        [DispId(1498)]
        int GetRevisionIdSeparatorCount();

        [DispId(1499)]
        string GetRevisionIdLevel(int argIndex);

        [DispId(1500)]
        string GetRevisionIdSeparator(int argIndex);

        [DispId(1501)]
        bool GetCanRead();

        [DispId(1502)]
        bool GetCanUpdate();

        [DispId(1503)]
        bool GetCanCreate();

        [DispId(1504)]
        bool GetCanDelete();

        /// <summary>
        /// Data size is a 64-bit long, unlike the int counts elsewhere in this interface.
        /// </summary>
        [DispId(2005)]
        long GetDataSize();

        [DispId(2006)]
        void SetDataSize(long argValue);

        [DispId(2028)]
        void SetSourceVaultGUID(string argValue);

        [DispId(2029)]
        void SetSourceGUID(string argValue);

        [DispId(2030)]
        string GetSourceVaultGUID();

        [DispId(2031)]
        string GetSourceGUID();

        [DispId(2315)]
        bool GetIsPayloadShared();

        [DispId(2316)]
        void SetIsPayloadShared(bool argValue);

        [DispId(2883)]
        void SetIsVisible(bool argValue);

        [DispId(2884)]
        void SetIsApplicable(bool argValue);

        [DispId(2885)]
        bool GetIsVisible();

        [DispId(2886)]
        bool GetIsApplicable();

        [DispId(4804)]
        void SetName(string argValue);

        [DispId(4805)]
        string GetName();

        [DispId(5697)]
        bool GetIsActive();

        [DispId(5698)]
        void SetIsActive(bool argValue);
    }
}
