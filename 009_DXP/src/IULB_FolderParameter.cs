using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_FolderParameter Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_FolderParameter : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_FolderParameter for property FolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1431)]
        void SetFolderGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_FolderParameter for property DefaultValue.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1432)]
        void SetDefaultValue(string argValue);

        /// <summary>
        /// Calls IULB_FolderParameter.GetFolderGUID
        /// </summary>
        [DispId(1433)]
        string GetFolderGUID();

        /// <summary>
        /// Calls IULB_FolderParameter.GetDefaultValue
        /// </summary>
        [DispId(1434)]
        string GetDefaultValue();

        #endregion

        #endregion


    }
}
