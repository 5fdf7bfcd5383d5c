using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ContentTypesResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ContentTypesResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_ContentTypesResult.Internal_GetFirstContentType
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1685)]
        object Internal_GetFirstContentType();

        /// <summary>
        /// Calls IULB_ContentTypesResult.Internal_GetContentTypeByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1686)]
        object Internal_GetContentTypeByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_ContentTypesResult.Internal_GetContentTypes
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1884)]
        object Internal_GetContentTypes();

        /// <summary>
        /// Sets the value of IULB_ContentTypesResult for property ContentTypes.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1885)]
        void SetContentTypes(object argValue);

        #endregion

        #endregion



    }
}
