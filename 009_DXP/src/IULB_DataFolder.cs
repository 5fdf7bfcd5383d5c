using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_DataFolder Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_DataFolder : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_DataFolder for property OwnerGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1598)]
        void SetOwnerGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_DataFolder for property ParentDataFolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1599)]
        void SetParentDataFolderGUID(string argValue);

        /// <summary>
        /// Calls IULB_DataFolder.GetOwnerGUID
        /// </summary>
        [DispId(1600)]
        string GetOwnerGUID();

        /// <summary>
        /// Calls IULB_DataFolder.GetParentDataFolderGUID
        /// </summary>
        [DispId(1601)]
        string GetParentDataFolderGUID();

        /// <summary>
        /// Calls IULB_DataFolder.GetFileCount
        /// </summary>
        [DispId(1602)]
        int GetFileCount();

        /// <summary>
        /// Calls IULB_DataFolder.Internal_GetFile
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1603)]
        object Internal_GetFile(int argIndex);

        /// <summary>
        /// Sets the value of IULB_DataFolder for property File.
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1604)]
        void SetFile(int argIndex, object argRecord);

        /// <summary>
        /// Calls IULB_DataFolder.DeleteFile
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [DispId(1605)]
        void DeleteFile(int argIndex);

        /// <summary>
        /// Calls IULB_DataFolder.AddFile
        /// </summary>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1606)]
        void AddFile(object argRecord);

        /// <summary>
        /// Calls IULB_DataFolder.ClearFiles
        /// </summary>
        [DispId(1607)]
        void ClearFiles();

        /// <summary>
        /// Calls IULB_DataFolder.GetFolderCount
        /// </summary>
        [DispId(1608)]
        int GetFolderCount();

        /// <summary>
        /// Calls IULB_DataFolder.Internal_GetFolder
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1609)]
        object Internal_GetFolder(int argIndex);

        /// <summary>
        /// Sets the value of IULB_DataFolder for property Folder.
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1610)]
        void SetFolder(int argIndex, object argRecord);

        /// <summary>
        /// Calls IULB_DataFolder.DeleteFolder
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [DispId(1611)]
        void DeleteFolder(int argIndex);

        /// <summary>
        /// Calls IULB_DataFolder.AddFolder
        /// </summary>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1612)]
        void AddFolder(object argRecord);

        /// <summary>
        /// Calls IULB_DataFolder.ClearFolders
        /// </summary>
        [DispId(1613)]
        void ClearFolders();

        #endregion

        #endregion



    }
}
