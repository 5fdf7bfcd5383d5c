using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_DataFoldersList Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_DataFoldersList
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_DataFoldersList.Add
        /// </summary>
        /// <param name="argFileType">Integer argument.</param>
        /// <param name="argSourceDirectory">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1626)]
        void Add(int argFileType, string argSourceDirectory);

        /// <summary>
        /// Calls IULB_DataFoldersList.GetCount
        /// </summary>
        [DispId(1627)]
        int GetCount();

        /// <summary>
        /// Calls IULB_DataFoldersList.Internal_GetFileType
        /// </summary>
        /// <param name="argi">Integer argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1628)]
        int Internal_GetFileType(int argi);

        /// <summary>
        /// Calls IULB_DataFoldersList.GetSourceDirectory
        /// </summary>
        /// <param name="argi">Integer argument.</param>
        [DispId(1629)]
        string GetSourceDirectory(int argi);

        /// <summary>
        /// Calls IULB_DataFoldersList.Delete
        /// </summary>
        /// <param name="argi">Integer argument.</param>
        [DispId(1630)]
        void Delete(int argi);

        /// <summary>
        /// Calls IULB_DataFoldersList.Clear
        /// </summary>
        [DispId(1631)]
        void Clear();

        #endregion

        #endregion



    }
}
