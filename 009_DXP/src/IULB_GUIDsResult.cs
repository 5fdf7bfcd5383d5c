using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_GUIDsResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_GUIDsResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_GUIDsResult.Internal_GetGUIDs
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3120)]
        object Internal_GetGUIDs();

        /// <summary>
        /// Sets the value of IULB_GUIDsResult for property GUIDs.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(3121)]
        void SetGUIDs(object argValue);

        #endregion

        #endregion



    }
}
