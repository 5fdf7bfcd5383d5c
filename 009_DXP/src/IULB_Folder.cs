using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_Folder Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Folder : IEDM_ShareableRecord
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_Folder for property Description.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1435)]
        void SetDescription(string argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property SharedName.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1436)]
        void SetSharedName(string argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property IsShared.
        /// </summary>
        /// <param name="argValue">Boolean argument.</param>
        [DispId(1437)]
        void SetIsShared(bool argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property FolderTypeGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1438)]
        void SetFolderTypeGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property ParentFolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1439)]
        void SetParentFolderGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property NamingScheme.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1440)]
        void SetNamingScheme(string argValue);

        /// <summary>
        /// Sets the value of IULB_Folder for property SharingControl.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [DispId(1441)]
        void SetSharingControl(int argValue);

        /// <summary>
        /// Calls IULB_Folder.GetDescription
        /// </summary>
        [DispId(1442)]
        string GetDescription();

        /// <summary>
        /// Calls IULB_Folder.GetSharedName
        /// </summary>
        [DispId(1443)]
        string GetSharedName();

        /// <summary>
        /// Calls IULB_Folder.GetIsShared
        /// </summary>
        [DispId(1444)]
        bool GetIsShared();

        /// <summary>
        /// Calls IULB_Folder.GetFolderTypeGUID
        /// </summary>
        [DispId(1445)]
        string GetFolderTypeGUID();

        /// <summary>
        /// Calls IULB_Folder.GetParentFolderGUID
        /// </summary>
        [DispId(1446)]
        string GetParentFolderGUID();

        /// <summary>
        /// Calls IULB_Folder.GetNamingScheme
        /// </summary>
        [DispId(1447)]
        string GetNamingScheme();

        /// <summary>
        /// Calls IULB_Folder.GetSharingControl
        /// </summary>
        [DispId(1448)]
        int GetSharingControl();

        /// <summary>
        /// Calls IULB_Folder.GetParameterCount
        /// </summary>
        [DispId(1449)]
        int GetParameterCount();

        /// <summary>
        /// Calls IULB_Folder.Internal_GetParameter
        /// </summary>
        /// <param name="argi">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1450)]
        object Internal_GetParameter(int argi);

        /// <summary>
        /// Calls IULB_Folder.Internal_GetParameterByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1451)]
        object Internal_GetParameterByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_Folder.AddFolderParameter
        /// </summary>
        /// <param name="argParameter">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1452)]
        void AddFolderParameter(object argParameter);

        /// <summary>
        /// Calls IULB_Folder.RemoveFolderParameter
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [DispId(1453)]
        void RemoveFolderParameter(string argGUID);

        /// <summary>
        /// Calls IULB_Folder.RemoveAllParameters
        /// </summary>
        [DispId(1454)]
        void RemoveAllParameters();

        /// <summary>
        /// Calls IULB_Folder.GetSubFolderCount
        /// </summary>
        [DispId(1455)]
        int GetSubFolderCount();

        /// <summary>
        /// Calls IULB_Folder.Internal_GetSubFolder
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1456)]
        object Internal_GetSubFolder(int argIndex);

        /// <summary>
        /// Sets the value of IULB_Folder for property SubFolder.
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1457)]
        void SetSubFolder(int argIndex, object argRecord);

        /// <summary>
        /// Calls IULB_Folder.DeleteSubFolder
        /// </summary>
        /// <param name="argIndex">Integer argument.</param>
        [DispId(1458)]
        void DeleteSubFolder(int argIndex);

        /// <summary>
        /// Calls IULB_Folder.AddSubFolder
        /// </summary>
        /// <param name="argRecord">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1459)]
        void AddSubFolder(object argRecord);

        /// <summary>
        /// Calls IULB_Folder.ClearSubFolders
        /// </summary>
        [DispId(1460)]
        void ClearSubFolders();

        /// <summary>
        /// Calls IULB_Folder.FilterFolderTree
        /// </summary>
        /// <param name="argContentTypes">String argument.</param>
        [DispId(1461)]
        void FilterFolderTree(string argContentTypes);

        /// <summary>
        /// Calls IULB_Folder.Internal_FindFolder
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1462)]
        object Internal_FindFolder(string argGUID);

        /// <summary>
        /// Sets the value of IULB_Folder for property Attributes.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [DispId(2915)]
        void SetAttributes(int argValue);

        /// <summary>
        /// Calls IULB_Folder.GetAttributes
        /// </summary>
        [DispId(2916)]
        int GetAttributes();

        #endregion

        #endregion



    }
}
