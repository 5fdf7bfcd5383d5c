using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_Item Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_Item : IEDM_ShareableRecord
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_Item for property Description.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1505)]
        void SetDescription(string argValue);

        /// <summary>
        /// Sets the value of IULB_Item for property FolderGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1506)]
        void SetFolderGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Item for property LifeCycleDefinitionGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1507)]
        void SetLifeCycleDefinitionGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Item for property RevisionNamingSchemeGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1508)]
        void SetRevisionNamingSchemeGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Item for property ContentTypeGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1509)]
        void SetContentTypeGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_Item for property SharingControl.
        /// </summary>
        /// <param name="argValue">Integer argument.</param>
        [DispId(1510)]
        void SetSharingControl(int argValue);

        /// <summary>
        /// Calls IULB_Item.GetDescription
        /// </summary>
        [DispId(1511)]
        string GetDescription();

        /// <summary>
        /// Calls IULB_Item.GetFolderGUID
        /// </summary>
        [DispId(1512)]
        string GetFolderGUID();

        /// <summary>
        /// Calls IULB_Item.GetLifeCycleDefinitionGUID
        /// </summary>
        [DispId(1513)]
        string GetLifeCycleDefinitionGUID();

        /// <summary>
        /// Calls IULB_Item.GetRevisionNamingSchemeGUID
        /// </summary>
        [DispId(1514)]
        string GetRevisionNamingSchemeGUID();

        /// <summary>
        /// Calls IULB_Item.GetContentTypeGUID
        /// </summary>
        [DispId(1515)]
        string GetContentTypeGUID();

        /// <summary>
        /// Calls IULB_Item.GetSharingControl
        /// </summary>
        [DispId(1516)]
        int GetSharingControl();

        #endregion

        #endregion



    }
}
