using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ComponentsResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ComponentsResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_ComponentsResult.Internal_GetComponents
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2923)]
        object Internal_GetComponents();

        /// <summary>
        /// Sets the value of IULB_ComponentsResult for property Components.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2924)]
        void SetComponents(object argValue);

        /// <summary>
        /// Calls IULB_ComponentsResult.Internal_GetFirstComponent
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2925)]
        object Internal_GetFirstComponent();

        /// <summary>
        /// Calls IULB_ComponentsResult.Internal_GetComponentByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(2926)]
        object Internal_GetComponentByGUID(string argGUID);

        #endregion

        #endregion



    }
}
