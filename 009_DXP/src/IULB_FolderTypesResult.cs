using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_FolderTypesResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_FolderTypesResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_FolderTypesResult.Internal_GetFirstFolderType
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1687)]
        object Internal_GetFirstFolderType();

        /// <summary>
        /// Calls IULB_FolderTypesResult.Internal_GetFolderTypeByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1688)]
        object Internal_GetFolderTypeByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_FolderTypesResult.Internal_GetFolderTypes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1886)]
        object Internal_GetFolderTypes();

        /// <summary>
        /// Sets the value of IULB_FolderTypesResult for property FolderTypes.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1887)]
        void SetFolderTypes(object argValue);

        #endregion

        #endregion



    }
}
