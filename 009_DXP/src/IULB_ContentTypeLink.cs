using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ContentTypeLink Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ContentTypeLink : IEDM_Record
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_ContentTypeLink for property ObjectGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(3100)]
        void SetObjectGUID(string argValue);

        /// <summary>
        /// Calls IULB_ContentTypeLink.GetObjectGUID
        /// </summary>
        [DispId(3101)]
        string GetObjectGUID();

        /// <summary>
        /// Sets the value of IULB_ContentTypeLink for property ContentTypeGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(3102)]
        void SetContentTypeGUID(string argValue);

        /// <summary>
        /// Calls IULB_ContentTypeLink.GetContentTypeGUID
        /// </summary>
        [DispId(3103)]
        string GetContentTypeGUID();

        #endregion

        #endregion



    }
}
