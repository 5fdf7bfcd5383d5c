using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_DataFoldersResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_DataFoldersResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_DataFoldersResult.Internal_GetFirstDataFolder
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1689)]
        object Internal_GetFirstDataFolder();

        /// <summary>
        /// Calls IULB_DataFoldersResult.Internal_GetDataFolderByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1690)]
        object Internal_GetDataFolderByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_DataFoldersResult.Internal_GetDataFolders
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1888)]
        object Internal_GetDataFolders();

        /// <summary>
        /// Sets the value of IULB_DataFoldersResult for property DataFolders.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1889)]
        void SetDataFolders(object argValue);

        #endregion

        #endregion



    }
}
