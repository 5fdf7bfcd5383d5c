using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_DataFile Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_DataFile : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_DataFile for property OwnerGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1592)]
        void SetOwnerGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_DataFile for property DataFolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1593)]
        void SetDataFolderGUID(string argValue);

        /// <summary>
        /// Calls IULB_DataFile.GetOwnerGUID
        /// </summary>
        [DispId(1594)]
        string GetOwnerGUID();

        /// <summary>
        /// Calls IULB_DataFile.GetDataFolderGUID
        /// </summary>
        [DispId(1595)]
        string GetDataFolderGUID();

        /// <summary>
        /// Sets the value of IULB_DataFile for property Hash.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1596)]
        void SetHash(string argValue);

        /// <summary>
        /// Calls IULB_DataFile.GetHash
        /// </summary>
        [DispId(1597)]
        string GetHash();

        /// <summary>
        /// Sets the value of IULB_DataFile for property Location.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(2319)]
        void SetLocation(string argValue);

        /// <summary>
        /// Calls IULB_DataFile.GetLocation
        /// </summary>
        [DispId(2320)]
        string GetLocation();

        #endregion

        #endregion



    }
}
