using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ItemRevision Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemRevision : IEDM_ParameterizedRecord
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property RevisionId.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1463)]
        void SetRevisionId(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property FolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1464)]
        void SetFolderGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property AncestorRevisionGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1465)]
        void SetAncestorRevisionGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property Description.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1466)]
        void SetDescription(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property Comment.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1467)]
        void SetComment(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property LifeCycleStateGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1468)]
        void SetLifeCycleStateGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property ItemGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1469)]
        void SetItemGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property ItemHRID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1470)]
        void SetItemHRID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property ItemDescription.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1471)]
        void SetItemDescription(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property ReleaseDate.
        /// </summary>
        /// <param name="argValue">Float argument.</param>
        [DispId(1472)]
        void SetReleaseDate(double argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property ContentTypeGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1473)]
        void SetContentTypeGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property SharingControl.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [DispId(1474)]
        void SetSharingControl(int argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property CanRead.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1475)]
        void SetCanRead(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property CanUpdate.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1476)]
        void SetCanUpdate(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property CanCreate.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1477)]
        void SetCanCreate(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property CanDelete.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1478)]
        void SetCanDelete(bool argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.GetRevisionId
        /// </summary>
        [DispId(1479)]
        string GetRevisionId();

        /// <summary>
        /// Calls IULB_ItemRevision.GetFolderGUID
        /// </summary>
        [DispId(1480)]
        string GetFolderGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetAncestorRevisionGUID
        /// </summary>
        [DispId(1481)]
        string GetAncestorRevisionGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetDescription
        /// </summary>
        [DispId(1482)]
        string GetDescription();

        /// <summary>
        /// Calls IULB_ItemRevision.GetComment
        /// </summary>
        [DispId(1483)]
        string GetComment();

        /// <summary>
        /// Calls IULB_ItemRevision.GetLifeCycleStateGUID
        /// </summary>
        [DispId(1484)]
        string GetLifeCycleStateGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetItemGUID
        /// </summary>
        [DispId(1485)]
        string GetItemGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetItemHRID
        /// </summary>
        [DispId(1486)]
        string GetItemHRID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetItemDescription
        /// </summary>
        [DispId(1487)]
        string GetItemDescription();

        /// <summary>
        /// Calls IULB_ItemRevision.GetReleaseDate
        /// </summary>
        [DispId(1488)]
        double GetReleaseDate();

        /// <summary>
        /// Calls IULB_ItemRevision.GetContentTypeGUID
        /// </summary>
        [DispId(1489)]
        string GetContentTypeGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetSharingControl
        /// </summary>
        [DispId(1490)]
        int GetSharingControl();

        /// <summary>
        /// Calls IULB_ItemRevision.AddRevisionIdLevel
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1491)]
        void AddRevisionIdLevel(string argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.InsertRevisionIdLevel
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        /// <param name="argValue">String argument.</param>
        [DispId(1492)]
        void InsertRevisionIdLevel(int argIndex, string argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.ClearRevisionIdLevels
        /// </summary>
        [DispId(1493)]
        void ClearRevisionIdLevels();

        /// <summary>
        /// Calls IULB_ItemRevision.AddRevisionIdSeparator
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1494)]
        void AddRevisionIdSeparator(string argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.InsertRevisionIdSeparator
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        /// <param name="argValue">String argument.</param>
        [DispId(1495)]
        void InsertRevisionIdSeparator(int argIndex, string argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.ClearRevisionIdSeparators
        /// </summary>
        [DispId(1496)]
        void ClearRevisionIdSeparators();

        /// <summary>
        /// Calls IULB_ItemRevision.GetRevisionIdLevelCount
        /// </summary>
        [DispId(1497)]
        int GetRevisionIdLevelCount();

        /// <summary>
        /// Calls IULB_ItemRevision.GetRevisionIdSeparatorCount
        /// </summary>
        [DispId(1498)]
        int GetRevisionIdSeparatorCount();

        /// <summary>
        /// Calls IULB_ItemRevision.GetRevisionIdLevel
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [DispId(1499)]
        string GetRevisionIdLevel(int argIndex);

        /// <summary>
        /// Calls IULB_ItemRevision.GetRevisionIdSeparator
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [DispId(1500)]
        string GetRevisionIdSeparator(int argIndex);

        /// <summary>
        /// Calls IULB_ItemRevision.GetCanRead
        /// </summary>
        [DispId(1501)]
        bool GetCanRead();

        /// <summary>
        /// Calls IULB_ItemRevision.GetCanUpdate
        /// </summary>
        [DispId(1502)]
        bool GetCanUpdate();

        /// <summary>
        /// Calls IULB_ItemRevision.GetCanCreate
        /// </summary>
        [DispId(1503)]
        bool GetCanCreate();

        /// <summary>
        /// Calls IULB_ItemRevision.GetCanDelete
        /// </summary>
        [DispId(1504)]
        bool GetCanDelete();

        /// <summary>
        /// Calls IULB_ItemRevision.GetDataSize
        /// </summary>
        [DispId(2005)]
        long GetDataSize();

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property DataSize.
        /// </summary>
        /// <param name="argValue">Long argument.</param>
        [DispId(2006)]
        void SetDataSize(long argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property SourceVaultGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(2028)]
        void SetSourceVaultGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property SourceGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(2029)]
        void SetSourceGUID(string argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.GetSourceVaultGUID
        /// </summary>
        [DispId(2030)]
        string GetSourceVaultGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetSourceGUID
        /// </summary>
        [DispId(2031)]
        string GetSourceGUID();

        /// <summary>
        /// Calls IULB_ItemRevision.GetIsPayloadShared
        /// </summary>
        [DispId(2315)]
        bool GetIsPayloadShared();

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property IsPayloadShared.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(2316)]
        void SetIsPayloadShared(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property IsVisible.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(2883)]
        void SetIsVisible(bool argValue);

        /// <summary>
        /// Sets the value of IULB_ItemRevision for property IsApplicable.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(2884)]
        void SetIsApplicable(bool argValue);

        /// <summary>
        /// Calls IULB_ItemRevision.GetIsVisible
        /// </summary>
        [DispId(2885)]
        bool GetIsVisible();

        /// <summary>
        /// Calls IULB_ItemRevision.GetIsApplicable
        /// </summary>
        [DispId(2886)]
        bool GetIsApplicable();

        #endregion

        #endregion



    }
}
