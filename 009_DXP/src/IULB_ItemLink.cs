using System;
using System.Runtime.InteropServices;

namespace DXP
{
    /// <summary>  
    /// IULB_ItemLink Interface  
    /// </summary>  
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IULB_ItemLink : IEDM_ParameterizedRecord
    {
        #region methods

        #region methods

        /// <summary>
        /// Sets the value of IULB_ItemLink for property ChildItemGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1618)]
        void SetChildItemGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemLink for property ChildVaultGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1619)]
        void SetChildVaultGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemLink for property ParentItemGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1620)]
        void SetParentItemGUID(string argValue);

        /// <summary>
        /// Sets the value of IULB_ItemLink for property ParentVaultGUID.
        /// </summary>
        /// <param name="argValue">String argument.</param>
        [DispId(1621)]
        void SetParentVaultGUID(string argValue);

        /// <summary>
        /// Calls IULB_ItemLink.GetChildItemGUID
        /// </summary>
        [DispId(1622)]
        string GetChildItemGUID();

        /// <summary>
        /// Calls IULB_ItemLink.GetChildVaultGUID
        /// </summary>
        [DispId(1623)]
        string GetChildVaultGUID();

        /// <summary>
        /// Calls IULB_ItemLink.GetParentItemGUID
        /// </summary>
        [DispId(1624)]
        string GetParentItemGUID();

        /// <summary>
        /// Calls IULB_ItemLink.GetParentVaultGUID
        /// </summary>
        [DispId(1625)]
        string GetParentVaultGUID();

        #endregion

        #endregion



    }
}
