using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_FoldersResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_FoldersResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_FoldersResult.Internal_GetFirstFolder
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1675)]
        object Internal_GetFirstFolder();

        /// <summary>
        /// Calls IULB_FoldersResult.Internal_GetFolderByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1676)]
        object Internal_GetFolderByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_FoldersResult.Internal_GetFolders
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1874)]
        object Internal_GetFolders();

        /// <summary>
        /// Sets the value of IULB_FoldersResult for property Folders.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1875)]
        void SetFolders(object argValue);

        #endregion

        #endregion



    }
}
