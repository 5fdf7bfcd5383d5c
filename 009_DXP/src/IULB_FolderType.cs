using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_FolderType Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_FolderType : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_FolderType for property Description.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1632)]
        void SetDescription(string argValue);

        /// <summary>
        /// Calls IULB_FolderType.GetDescription
        /// </summary>
        [DispId(1633)]
        string GetDescription();

        #endregion

        #endregion



    }
}
