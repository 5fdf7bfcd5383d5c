using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ItemLinksResult Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemLinksResult : IEDM_AsyncBasicResult
    {
        #region methods

        #region methods

        /// <summary>
        /// Calls IULB_ItemLinksResult.Internal_GetFirstItemLink
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1701)]
        object Internal_GetFirstItemLink();

        /// <summary>
        /// Calls IULB_ItemLinksResult.Internal_GetItemLinkByGUID
        /// </summary>
        /// <param name="argGUID">String argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1702)]
        object Internal_GetItemLinkByGUID(string argGUID);

        /// <summary>
        /// Calls IULB_ItemLinksResult.Internal_GetItemLinks
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1900)]
        object Internal_GetItemLinks();

        /// <summary>
        /// Sets the value of IULB_ItemLinksResult for property ItemLinks.
        /// </summary>
        /// <param name="argValue">Variant argument.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(1901)]
        void SetItemLinks(object argValue);

        #endregion

        #endregion



    }
}
